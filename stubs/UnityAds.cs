// Stand-in of the Unity Ads service (UnityEngine.Advertisements), not its code: an ad service is not
// rebuilt. Initialize makes it ready; Show plays nothing and reports Failed.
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
		static bool ready;
		public static bool isSupported { get { return true; } }

		public static void Initialize(string gameId)
		{
			Debug.Log("Advertisement.Initialize " + gameId);
			ready = true;
		}

		public static bool IsReady() { return ready; }

		public static void Show(string placement, ShowOptions options)
		{
			Debug.Log("Advertisement.Show " + placement + ": no ad service here, Failed");
			options.resultCallback?.Invoke(ShowResult.Failed);
		}
	}
}
