using UnityEngine;

/// <summary>
/// Turns the tower a quarter turn about y; the platforms hang from it and turn with it.
/// </summary>
[System.Serializable]
public class GiraPadre : MonoBehaviour {

	public virtual void GiraIzquierda() {
		Gira(90f);
	}

	public virtual void GiraDerecha() {
		Gira(-90f);
	}

	// Suma el giro al eje y.
	void Gira(float grados) {
		Vector3 rot = transform.eulerAngles;
		rot.y += grados;
		transform.eulerAngles = rot;
	}
}
