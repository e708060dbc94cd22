using UnityEngine;

[System.Serializable]
public class ComeTodo : MonoBehaviour {

	// El perseguidor sube lo mismo que el jugador en cada escalón (3 unidades).
	public virtual void AvanzaCometodo() {
		transform.Translate(0, 3, 0);
	}
}
