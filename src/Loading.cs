/*
 * Start waits two seconds, then loads the Mental Thunder scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class Loading : MonoBehaviour {
	public void Start () {
	StartCoroutine(Jugar());	
	}

	public IEnumerator Jugar(){
	yield return new WaitForSeconds (2);
	SceneManager.LoadScene("Mental Thunder");
	}
}
