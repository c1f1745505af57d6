// Stand-in for the Unity Ads plug-in (UnityEngine.Advertisements), an ad service: once initialised every
// placement is ready, and showing one reports it watched to the end. No ad is shown.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		static bool initialized;

		public static void Initialize(string gameId, bool testMode)
		{
			initialized = true;
		}

		public static bool IsReady(string placementId)
		{
			return initialized;
		}

		public static void Show(string placementId, ShowOptions options)
		{
			Debug.Log("Advertisement shown: " + placementId);
			options.resultCallback(ShowResult.Finished);
		}
	}
}
