using UnityEngine;

[System.Serializable]
public class AnimacionCraneo : MonoBehaviour {

	private Animator animadorPersonaje;

	public virtual void Start() {

		//Carga animador personaje...
		animadorPersonaje = GetComponent("Animator") as Animator;
		//Pone a dormir el animador
		animadorPersonaje.speed = 0f;
	}

	/// <summary>
	/// Speed must go back to 1 because Start freezes the animator. Esconde restores it the same
	/// way.
	/// </summary>
	public virtual void ActivaAnimacion() {
		//Activa animacion...
		animadorPersonaje.speed = 1f;
		animadorPersonaje.Play("Craneo" );
	}

	public virtual void Esconde() {
		//Activa animacion...
		animadorPersonaje.speed = 1f;
		animadorPersonaje.Play("CraneoHide" );
	}
}
