// Replacement of the CFInput asset (the on-screen joystick and buttons), written from the game's
// calls: it answers from the virtual axes and buttons of the Input stand-in, which the start sets.
using UnityEngine;

public static class CFInput
{
	public static float GetAxis(string name) { return Input.GetAxis(name); }
	public static bool GetButtonDown(string name) { return Input.GetButtonDown(name); }
	public static bool GetButtonUp(string name) { return Input.GetButtonUp(name); }
}
