// Placeholder for DOTween, imported by the scripts but never called.
namespace DG.Tweening {
	public static class Placeholder { }
}
