// Replacement of the AutoFade asset (a screen fade between scenes), written from the game's call:
// there is no renderer, so the fade is its timing: the level loads once the fade-out has passed.
using System.Collections;
using UnityEngine;

public class AutoFade : MonoBehaviour
{
	public static void LoadLevel(string level, float fadeOutTime, float fadeInTime, Color color)
	{
		new GameObject("AutoFade").AddComponent<AutoFade>().StartCoroutine(Fade(level, fadeOutTime));
	}

	static IEnumerator Fade(string level, float fadeOutTime)
	{
		yield return new WaitForSeconds(fadeOutTime);
		Application.LoadLevel(level);
	}
}
