/*
 * Drives a card's Animator and particle effect. Start freezes the animator and hides the particle,
 * and ActivaAnimacion resumes playback. Each other method plays the state it is given by name:
 * Dispara also shows the particle and Apaga hides it.
 */
using UnityEngine;

[System.Serializable]
public class AnimacionCarta : MonoBehaviour {

	private Animator animadorPersonaje;

	public GameObject particula;


	/// <summary>
	/// The animator field is set here, so the other methods need Start to have run first.
	/// </summary>
	public virtual void Start() {

		//Carga animador personaje...
		animadorPersonaje = GetComponent("Animator") as Animator;
		//Pone a dormir el animador
		animadorPersonaje.speed = 0f;

		//Apagando particula...
		particula.SetActive(false);
	}

	public virtual void ActivaAnimacion() {
		//Activa animacion...
		animadorPersonaje.speed = 1f;
	}

	public virtual void Tiembla(string t) {
		animadorPersonaje.Play(t);
	}

	public virtual void Oscurece(string o) {
		animadorPersonaje.Play(o);
	}

	public virtual void Dispara(string d) {
		//Activando particula...
		particula.SetActive(true);

		animadorPersonaje.Play(d);
	}

	public virtual void Apaga(string a) {
		//Desactivando particula...
		particula.SetActive(false);

		animadorPersonaje.Play( a);
	}
}
