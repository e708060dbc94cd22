using UnityEngine;

[System.Serializable]
public class SuperPoder : MonoBehaviour {

	private Animator animadorPersonaje;

	/// <summary>
	/// Awake, not Start: RunnerCollisions hides this object at its start and sends Dispara in the
	/// same frame it shows it again, before any Start of this component.
	/// </summary>
	public virtual void Awake() {

		//Carga animador personaje...
		animadorPersonaje = GetComponent("Animator") as Animator;
	}

	public virtual void Dispara() {
		animadorPersonaje.Play("Dispara");
	}
}
