/*
 * Plays the Baila state on its Animator, which is looked up in Start.
 */
using UnityEngine;

[System.Serializable]
public class AnimacionPajarraco : MonoBehaviour {

	private Animator animadorPersonaje;

	public virtual void Start() {

		//Carga animador personaje...
		animadorPersonaje = GetComponent("Animator") as Animator;
	}

	public virtual void Baila() {
		animadorPersonaje.Play("Baila");
	}
}
