/*
 * Jugar loads the Loading scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class IniciarJuego : MonoBehaviour {
	public void Jugar(){//Activa el juego
		SceneManager.LoadScene("Loading");
	}
}
