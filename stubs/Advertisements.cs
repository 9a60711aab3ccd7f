// Stand-in for Unity Ads, which can't be had here: a test ad, ready once initialized. Whether an ad is ready and
// what the viewer does are set only by a test's or the example's own call.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		static bool initialized;
		public static bool AdsReady = true;
		public static ShowResult ViewerAction = ShowResult.Finished;
		// Show plays the whole ad before it returns.
		public static bool isShowing;
		public static void Initialize(string gameId, bool testMode) => initialized = true;
		// A null placement is the default one.
		public static bool IsReady(string placementId) => initialized && AdsReady;

		public static void Show(string placementId, ShowOptions options)
		{
			Console.WriteLine("Showing ad " + (placementId ?? "(default)") + ": " + ViewerAction);
			options.resultCallback(ViewerAction);
		}
	}
}
