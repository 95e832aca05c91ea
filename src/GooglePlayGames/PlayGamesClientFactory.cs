using UnityEngine;
using GooglePlayGames.BasicApi;
using GooglePlayGames.Android;


namespace GooglePlayGames{
	/// <summary>
	/// Simple factory that encapsulates the platform-specific instantiation
	/// of the play games platform implementations.
	/// </summary>
	internal class PlayGamesClientFactory {

		internal static IPlayGamesClient GetPlatformPlayGamesClient() {

			if(Application.isEditor)
			{
				return new DummyClient();
			}

			return new AndroidClient();
		}

	}
}
