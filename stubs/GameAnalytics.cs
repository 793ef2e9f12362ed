// Stand-in for the GameAnalytics SDK: sessions are started but nothing is sent.
namespace GameAnalyticsSDK {
	public static class GameAnalytics {
		public static void Initialize() { }
		public static void StartSession() { }
	}
}
