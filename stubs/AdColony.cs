// Stand-in for the AdColony SDK: nothing in the scripts configures it, so it never has a video.
using System;

public static class AdColony
{
	public static bool IsV4VCAvailable(string zoneId) { return false; }

	public static bool ShowV4VC(bool popup)
	{
		Console.WriteLine("[adcolony] no video");
		return false;
	}
}
