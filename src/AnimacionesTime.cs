using UnityEngine;

[System.Serializable]
public class AnimacionesTime : MonoBehaviour {

	private Animator animadorPersonaje;

	public virtual void Start() {

		//Carga animador personaje...
		animadorPersonaje = GetComponent("Animator") as Animator;
		//Pone a dormir el animador
		animadorPersonaje.speed = 0f;
	}

	public virtual void BajaLetrero() {
		//Activa animacion time...
		animadorPersonaje.speed = 1f;
		animadorPersonaje.Play("LetreroAnimado" );
	}

	/// <summary>
	/// Speed drops to 0 before the switch, so the raised sign is held still rather than animated.
	/// </summary>
	public virtual void SubeLetrero() {
		//Detiene animacion time...
		animadorPersonaje.speed = 0f;
		animadorPersonaje.Play("LetreroArriba" );
	}
}
