// Empty stand-ins for namespaces that the scripts name in a using line but call nothing from:
// Unity's event system and Unity Ads. Each holds one empty type so that the line compiles.
namespace UnityEngine.EventSystems
{
    public class EventSystem { }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement { }
}
