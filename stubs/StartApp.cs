// Stand-in for the StartApp ad SDK: an ad service is not rebuilt. It prints the interstitial it
// shows, and the back key finds no ad open.
using System;

namespace StartApp
{
	public static class StartAppWrapper
	{
		public static void loadAd() { Console.WriteLine("[startapp] interstitial loaded"); }
		public static void showAd() { Console.WriteLine("[startapp] interstitial shown"); }
		public static bool onBackPressed(string gameObjectName) { return false; }
	}
}
