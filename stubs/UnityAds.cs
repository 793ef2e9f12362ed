// Placeholder for Unity Ads (UnityEngine.Advertisements), imported by the scripts but never called.
namespace UnityEngine.Advertisements {
	public static class Placeholder { }
}
