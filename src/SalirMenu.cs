using UnityEngine;

[System.Serializable]
public class SalirMenu : MonoBehaviour
{

	// Establece el botón de exit del juego.
	void Salir ()
	{
		// Mensaje de comandos del sistema.
		Application.Quit();
	}
}
