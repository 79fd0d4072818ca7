/// <summary>
/// Names the two account choices, numbered 0 and 1.
/// </summary>
public enum Account
{
	All_Tiktok = 0,
	All_Teldetix_Bhai = 1
}
