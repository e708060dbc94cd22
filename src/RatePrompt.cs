/*
 * Counts scene starts in PlayerPrefs and shows the rating panel on every third start until the
 * player has rated. RateGame opens the store page, marks the game as rated and hides the panel.
 */
using UnityEngine;

public class RatePrompt : MonoBehaviour {
	public GameObject panelRate;
	private int plays;
	private int rated;

	public void Start () {
		panelRate.SetActive(false);
		plays = PlayerPrefs.GetInt("Plays");
		rated = PlayerPrefs.GetInt("rated");
		plays ++;
		if(plays == 3 && rated == 0){
			plays = 0;
			panelRate.SetActive(true);
		}
		PlayerPrefs.SetInt("Plays", (plays));
	}

	public void RateGame(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.TalbeNix.Pyrotechnics3d");
		PlayerPrefs.SetInt("rated", 1);
		panelRate.SetActive(false);
	}

	public void Desactiva(){
		panelRate.SetActive(false);
	}
}
