// Stand-in for Unity's ad service: no ad is ever shown. No ad is ready unless a test's own call
// to MakeReady says so; nothing else (no start, setting or scene) makes one ready.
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
		static bool ready;
		static ShowResult outcome;

		// How many ads Show() has shown.
		public static int shown { get; private set; }

		// For tests only: an ad is ready, and a rewarded one ends with the given result.
		public static void MakeReady(ShowResult result)
		{
			ready = true;
			outcome = result;
		}

		internal static void Reset()
		{
			ready = false;
			shown = 0;
		}

		public static bool IsReady()
		{
			return ready;
		}

		public static void Show()
		{
			if (ready)
			{
				shown++;
			}
		}

		public static void Show(string placementId, ShowOptions options)
		{
			if (ready)
			{
				shown++;
			}
			options.resultCallback?.Invoke(ready ? outcome : ShowResult.Failed);
		}
	}
}
