// Stand-in for the ConsoliAds ad network: no ad is fetched or shown. Each call says what would show,
// and a loaded rewarded video plays to its end at once.
using System;
using System.Collections.Generic;

public class ConsoliAds {
	public static readonly ConsoliAds Instance = new ConsoliAds();
	public static event Action onRewardedVideoAdCompletedEvent;
	readonly HashSet<int> loaded = new HashSet<int>();

	public void initialize(bool userConsent) { }

	public void ShowInterstitial(int sceneIndex) => Console.WriteLine("ad: interstitial at placement " + sceneIndex);

	public void LoadRewarded(int sceneIndex) => loaded.Add(sceneIndex);

	public void ShowRewardedVideo(int sceneIndex) {
		if (!loaded.Remove(sceneIndex)) {
			Console.WriteLine("ad: no rewarded video loaded at placement " + sceneIndex);
			return;
		}
		Console.WriteLine("ad: rewarded video at placement " + sceneIndex + " watched to its end");
		onRewardedVideoAdCompletedEvent?.Invoke();
	}
}
