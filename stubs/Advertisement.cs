// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): an ad service is not rebuilt. It is
// supported, has a video ready once initialized, and Show "plays" it and reports Finished.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public bool pause;
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		static bool initialized;

		public static bool isSupported { get { return true; } }
		public static bool allowPrecache { get; set; }

		public static void Initialize(string appId, bool testMode)
		{
			initialized = true;
			Console.WriteLine("[ads] initialized " + appId);
		}

		public static bool isReady(string zone) { return initialized; }

		public static void Show(string zone, ShowOptions options)
		{
			Console.WriteLine("[ads] video played in zone " + zone);
			if (options != null && options.resultCallback != null) options.resultCallback(ShowResult.Finished);
		}
	}
}
