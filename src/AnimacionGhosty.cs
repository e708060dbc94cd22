/*
 * Each method plays the character's Animator state of the same name. The Animator is fetched in
 * Start, so these calls need Start to have run on an object with an Animator.
 */
using UnityEngine;

[System.Serializable]
public class AnimacionGhosty : MonoBehaviour {

	private Animator animadorPersonaje;

	public virtual void Start() {

		//Carga animador personaje...
		animadorPersonaje = GetComponent("Animator") as Animator;
	}

	public virtual void Izquierda() {
		animadorPersonaje.Play("Izquierda");
	}

	public virtual void Derecha() {
		animadorPersonaje.Play("Derecha");
	}

	public virtual void Come() {
		animadorPersonaje.Play("Come");
	}

	public virtual void Golpeado() {
		animadorPersonaje.Play("Golpeado");
	}

	public virtual void Muere() {
		animadorPersonaje.Play("Muere");
	}
}
