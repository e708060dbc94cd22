using UnityEngine;

[System.Serializable]
public class AnimacionesMagia : MonoBehaviour {

	private Animator animadorPersonaje;

		public virtual void Start() {

		//Carga animador personaje...
		animadorPersonaje = GetComponent("Animator") as Animator;
		//Pone a dormir el animador
		animadorPersonaje.speed = 0f;
	}

	/// <summary>
	/// Lifts the speed 0 freeze set in Start, then plays the pour state.
	/// </summary>
	public virtual void Vierte(Material mat) {
		//Activa animacion...
		animadorPersonaje.speed = 1f;
		animadorPersonaje.Play("ViertePocion" );
	}
}
