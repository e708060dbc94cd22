/*
 * Reads the saved play count and last level reached from PlayerPrefs when the object starts, and
 * sends both as one "gameOver" custom analytics event.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Analytics;

[System.Serializable]
public class Analitics : MonoBehaviour {

	//	Variables
	public int plays;
	public int score;

	public virtual void Start() {
		//	Diccionario
		Dictionary<string, object> dict = new Dictionary<string, object>();

		//	Partidas jugadas
		plays = PlayerPrefs.GetInt ("Plays");
		dict.Add("plays", plays);

		//	Ultimo nivel alcanzado
		score = PlayerPrefs.GetInt("ScoreLevel");
		dict.Add("levels", score );

		// A key that was never saved reads as 0, so it is still sent.
		Analytics.CustomEvent("gameOver", dict);
	}
}
