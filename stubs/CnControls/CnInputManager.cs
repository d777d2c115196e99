// Stand-in for CN Controls (on-screen joystick and buttons): reads the engine's Input.
using UnityEngine;

namespace CnControls
{
	public static class CnInputManager
	{
		public static float GetAxis(string axisName) { return Input.GetAxis(axisName); }
		public static bool GetButtonDown(string buttonName) { return Input.GetButtonDown(buttonName); }
	}
}
