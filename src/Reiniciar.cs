/*
 * Reinicia reloads the Mental Thunder scene and starts a new game.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Reiniciar : MonoBehaviour {
	public void Reinicia(){
	SceneManager.LoadScene("Mental Thunder");
	}
}
