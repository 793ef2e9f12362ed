// Stand-in for CFInput, the touch controls kit: an axis reads the engine's input axis of that name.
using UnityEngine;

public static class CFInput {
	public static float GetAxis(string axisName) => Input.GetAxis(axisName);
}
