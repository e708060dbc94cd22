using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// On each platform RunnerControl spawns from its base model: shows the level, takes one of its two
/// positions, or carries the Rayo power-up.
/// </summary>
[System.Serializable]
public class ControlBase : MonoBehaviour {

	// Texto de la plataforma con su nivel.
	public Text nivelText;

	// Modelo del power-up, con la etiqueta "Rayo".
	public GameObject rayo;

	public virtual void Nivel(int nivel) {
		nivelText.text = "" + nivel;
	}

	// Con true la plataforma queda en su otra posición, media vuelta en y.
	public virtual void Inicia(bool cambia) {
		if(cambia){
			Vector3 rot = transform.eulerAngles;
			rot.y += 180f;
			transform.eulerAngles = rot;
		}
	}

	// Pone el power-up encima de la plataforma, colgado de ella.
	public virtual void Rayo() {
		GameObject nuevoRayo = (GameObject)Instantiate(rayo, transform.position + new Vector3(0, 1, 0), Quaternion.identity);
		nuevoRayo.transform.parent = transform;
	}
}
