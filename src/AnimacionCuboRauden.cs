using UnityEngine;

[System.Serializable]
public class AnimacionCuboRauden : MonoBehaviour {

	private Animator animadorPersonaje;

	/// <summary>
	/// Frozen at start. Parado and Pierde each restore speed 1 before playing, so either one can be
	/// called first.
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
		animadorPersonaje.Play("CubeParado" );
	}

	public virtual void Pierde() {
		//Activa animacion...
		animadorPersonaje.speed = 1f;
		animadorPersonaje.Play("CubeRauden" );
	}
}
