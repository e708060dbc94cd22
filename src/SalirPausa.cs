using UnityEngine;

[System.Serializable]
public class SalirPausa : MonoBehaviour
{

	// Establece el botón de exit del juego.
	void Salir ()
	{
		// Mensaje de comandos del sistema.
		Application.Quit();
	}
}
