using UnityEngine;

[System.Serializable]
public class MagiaRayo : MonoBehaviour {

	// Lleva el rayo de magia sobre el gameobject elegido, para que la magia lo alumbre.
	public virtual void Elegido(GameObject elegido) {
		transform.position = elegido.transform.position;
	}
}
