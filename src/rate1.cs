/*
 * Clicking this object opens the game's store page.
 */
using UnityEngine;

public class rate1 : MonoBehaviour {

	void OnMouseDown() {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.metaslug.minigame");
	}
}
