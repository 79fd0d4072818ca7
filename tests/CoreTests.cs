/*
 * Tests the pieces shared by the surgery scenes: the main menu intro and play button, a background
 * sound that survives a scene load, the drag scripts, the hold indicators, the per-scene reset of
 * GameManager counters and a one-way marker stroke. Each test makes only the named objects it
 * needs, drives time or pointer input through Host, then asserts on transforms, active flags,
 * components and the active scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class CoreTests : SceneTest
{
    [Fact]
    public void MainMenuPlaysTheIntroThenPlayLoadsTheSelection()
    {
        // The menu script is fetched first so its timed intro runs on the objects made below. The
        // ambulance halves start inactive and play starts at 0.2 scale, so after ten seconds the
        // checks show the intro turned them on and grew the button to 1.
        var menu = Script<mainmenu_script>();
        Make("tyres", "strecher", "mainmenu", "play", "click_1");
        Inactive("ambulance_back", "ambulance_front");
        O("play").transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);

        Host.Run(10f);
        Assert.Equal(0.18f, O("ambulance").transform.localPosition.y, 3);
        Assert.Equal(-1.54f, O("nurse").transform.localPosition.x, 3);
        Assert.Same(O("mainmenu").transform, O("strecher").transform.parent);
        Assert.Equal(-0.86f, O("strecher").transform.localPosition.y, 3);
        Assert.Equal(1f, O("play").transform.localScale.x, 3);
        Assert.True(O("ambulance_back").activeSelf);

        var click = O("click_1").GetComponent<AudioSource>();
        menu.PlayButton();
        Assert.True(click.isPlaying);
        Assert.Equal("2_selection_scene", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void BackgroundSoundOutlivesASceneLoad()
    {
        Make("bg_sound", "other");
        Add<BgSoundScript>("bg_sound");
        // One frame runs before the load so the sound script's startup code has executed. "other"
        // has no script and is the control object that the load removes.
        Host.Frame();

        SceneManager.LoadScene("2_selection_scene");
        Assert.NotNull(GameObject.Find("bg_sound"));
        Assert.Null(GameObject.Find("other"));
    }

    [Fact]
    public void DraggedToolFollowsThePointerAndGoesBackOnRelease()
    {
        Make("tool");
        Add<Drag1_knee>("tool");
        O("tool").transform.position = new Vector3(1f, 1f, 0f);

        // With the tool at (1,1) and the press at the origin, the offset is (1,1). Dragging the
        // pointer to (3,2) puts the tool at (4,3), and release sends it back to (1,1).
        Host.Press(O("tool"), new Vector3(0f, 0f, 0f));
        Host.DragTo(new Vector3(3f, 2f, 0f));
        Assert.Equal(4f, O("tool").transform.position.x, 3);
        Assert.Equal(3f, O("tool").transform.position.y, 3);
        Host.Release();
        Assert.Equal(1f, O("tool").transform.position.x, 3);
        Assert.Equal(1f, O("tool").transform.position.y, 3);
    }

    [Fact]
    public void TissueShowsTheIndicatorOnlyWhileHeld()
    {
        Make("tissue", "tissue_white", "indicator");
        Add<Drag>("tissue");
        O("tissue").tag = "tissue_paper";
        // The indicator renderer starts disabled, so the check while pressed shows that the press
        // revealed it. The tissue_white animator is expected off while held and on again after
        // release.
        O("indicator").GetComponent<SpriteRenderer>().enabled = false;

        Host.Press(O("tissue"), new Vector3(0f, 0f, 0f));
        Assert.True(Shown("indicator"));
        Assert.False(O("tissue_white").GetComponent<Animator>().enabled);
        Host.Release();
        Assert.False(Shown("indicator"));
        Assert.True(O("tissue_white").GetComponent<Animator>().enabled);
    }

    [Fact]
    public void ToolWhoseDragScriptIsDestroyedStaysOnRelease()
    {
        Make("tool");
        Add<Drag1_heart>("tool");
        Host.Press(O("tool"), new Vector3(0f, 0f, 0f));
        Host.DragTo(new Vector3(2f, 5f, 0f));

        // Object.Destroy only takes effect at the end of a frame, so a frame runs before the
        // release. With the drag script gone, the tool stays at the y of 5 that the drag reached.
        Object.Destroy(O("tool").GetComponent<Drag1_heart>());
        Host.Frame();
        Host.Release();
        Assert.Equal(5f, O("tool").transform.position.y, 3);
    }

    [Fact]
    public void InjectionIconShowsTheFirstAidPointOnlyWhileHeld()
    {
        Make("injection_icon", "injection_firstaid_indicator");
        Add<Drag>("injection_icon");
        O("injection_firstaid_indicator").GetComponent<BoxCollider>().enabled = false;

        Host.Press(O("injection_icon"), new Vector3(0f, 0f, 0f));
        Assert.True(Live("injection_firstaid_indicator"));
        Assert.False(O("injection_icon").GetComponent<Animator>().enabled);
        Host.Release();
        Assert.False(Live("injection_firstaid_indicator"));
        Assert.False(Shown("injection_firstaid_indicator"));
    }

    [Fact]
    public void EachSceneStartsWithItsCountersAtZero()
    {
        // Both fields are changed before the brain scene loads, so zero and false afterwards can
        // only come from the load resetting the shared instance.
        GameManager.Instance.dots_counter = 100;
        GameManager.Instance.black_layer_bool = true;
        SceneManager.LoadScene("brain");
        Assert.Equal(0, GameManager.Instance.dots_counter);
        Assert.False(GameManager.Instance.black_layer_bool);
    }

    [Fact]
    public void StrokeMovesOneWayAndFinishesOnlyAtItsEnd()
    {
        Make("marker_with_mask", "marker_s", "operation_indicator", "marker_icon/marker_tool", "line_mask",
            "cutter_button", "cutter_icon", "line");
        O("marker_with_mask").AddComponent<Marker_Script_stomac>();
        O("cutter_button").GetComponent<Button>().enabled = false;

        Host.Press(O("marker_with_mask"), new Vector3(0f, 0f, 0f));
        // The first drag moves the marker down to -0.5. A request for y 3, above its start, leaves
        // it at -0.5, so the stroke never moves back up. A partial stroke keeps the cutter button
        // disabled.
        Host.DragTo(new Vector3(0f, -0.5f, 0f));
        Host.DragTo(new Vector3(0f, 3f, 0f));
        Assert.Equal(-0.5f, O("marker_with_mask").transform.position.y, 3);
        Assert.False(O("cutter_button").GetComponent<Button>().enabled);
        Host.Release();
        Assert.False(O("marker_s").GetComponent<AudioSource>().isPlaying);

        // A second press resumes the stroke. Asking for -5 stops it at -0.82, and reaching that
        // end enables the cutter button.
        Host.Press(O("marker_with_mask"), new Vector3(0f, 0f, 0f));
        Host.DragTo(new Vector3(0f, -5f, 0f));
        Assert.Equal(-0.82f, O("marker_with_mask").transform.position.y, 3);
        Assert.True(O("cutter_button").GetComponent<Button>().enabled);
    }
}
