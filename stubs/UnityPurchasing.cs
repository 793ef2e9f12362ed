// Placeholder for Unity IAP (UnityEngine.Purchasing), imported by the scripts but never called.
namespace UnityEngine.Purchasing {
	public static class Placeholder { }
}
