// Stand-in for Unity's ad service (UnityEngine.Advertisements), which can't be had here: no ad is played.
// Whether an ad is ready and what the viewer does with it are settings that the example or a test sets.
using System;

namespace UnityEngine.Advertisements {

	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		/// <summary>Setting: whether an ad is ready to be shown.</summary>
		public static bool ready;
		/// <summary>Setting: what the viewer does with the ad that is shown.</summary>
		public static ShowResult viewerResult = ShowResult.Finished;

		public static bool IsReady(string placementId){
			return ready;
		}

		public static void Show(string placementId, ShowOptions options){
			options.resultCallback(viewerResult);
		}
	}
}
