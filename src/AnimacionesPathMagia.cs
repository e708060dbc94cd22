using UnityEngine;

[System.Serializable]
public class AnimacionesPathMagia : MonoBehaviour {

	private Animator animadorPersonaje;

	public virtual void Start() {

		//Carga animador personaje...
		animadorPersonaje = GetComponent("Animator") as Animator;
		//Pone a dormir el animador
		animadorPersonaje.speed = 0f;
	}

	/// <summary>
	/// Selects the state first, then lifts the freeze set in Start so it runs.
	/// </summary>
	public virtual void ActivaAnimacion() {
		//Activa animacion...
		animadorPersonaje.Play("magiaruta" );
		animadorPersonaje.speed = 1f;
	}
}
