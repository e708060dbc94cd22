using UnityEngine;

[System.Serializable]
public class AnimacionRauden : MonoBehaviour {

	private Animator animadorPersonaje;

	/// <summary>
	/// Start leaves the animator frozen at 0, so each of the three states sets speed 1 before it
	/// plays.
	/// </summary>
	public virtual void Start() {

		//Carga animador personaje...
		animadorPersonaje = GetComponent("Animator") as Animator;
		//Pone a dormir el animador
		animadorPersonaje.speed = 0f;
	}

	public virtual void Parado() {
		//Activa animacion...
		animadorPersonaje.speed = 1f;
		animadorPersonaje.Play("Iddle" );
	}

	public virtual void Protege() {
		//Activa animacion...
		animadorPersonaje.speed = 1f;
		animadorPersonaje.Play("Protege" );
	}

	public virtual void Pierde() {
		//Activa animacion...
		animadorPersonaje.speed = 1f;
		animadorPersonaje.Play("Pierde" );
	}
}
