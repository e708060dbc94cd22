/*
 * Shows the last saved round score and the stored record from PlayerPrefs, and saves the score as
 * the new record when it is higher.
 */
using UnityEngine;

public class LoadScorePrefab : MonoBehaviour {
	private int scoreLevel;
	private int record;
	public UnityEngine.UI.Text scoreText;
	public UnityEngine.UI.Text recordText;

	public void Start () {
		scoreLevel = PlayerPrefs.GetInt("ScoreLevel");
		scoreText.text = "Cards: "+ scoreLevel ;
		record = PlayerPrefs.GetInt("Record");
		recordText.text = "Record: "+ record;
		if(scoreLevel > record){
			PlayerPrefs.SetInt("Record", (scoreLevel));
		
		}
	}
}
