// Stand-ins for Unity Ads, Chartboost and Google Play Games: each prints what a player would see.
using System;

namespace UnityEngine.Advertisements {
	public static class Advertisement {
		public static void Initialize(string gameId) => Console.WriteLine("Unity Ads start: " + gameId);
	}
}

namespace ChartboostSDK {
	public enum CBLocation { MainMenu }

	public static class Chartboost {
		public static void showInterstitial(CBLocation location) => Console.WriteLine("Chartboost ad at " + location);
	}
}

namespace GooglePlayGames {
	public static class PlayGamesPlatform {
		public static void Activate() => Console.WriteLine("Play Games active");
	}
}
