using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Counts seconds since this component started and shows them as a raw float every frame.
/// </summary>
[System.Serializable]
public class SegunderoUItext : MonoBehaviour
{
	// Este script se utiliza con el fin de generar un contador estricto durante la escena principal del juego, nos dice en tiempo real los segundos que el jugador ha transcurrido.
	
	
	// Zona de variables.
	private float contador;
	
	// Variable que refiere a lo que estará mostrando en el transcurso de la escena principal.
	public Text segundosText;
	
	// Llamado a la función más reciente que nos brinda el contador.
	void Update()
	{
		
		conteo ();
		
	} // Termina actualización.
	
	// Función que refiere las referencias implícitas del contador, en este caso se le suma el tiempo transcurrido en cada frame.
	void conteo(){
		
		// Referencia para mostrar la unidad de tiempo como un único tipo de valor capturado de forma recíproca.
		contador += Time.deltaTime;
		
		// Texto mostrado en el desarrollo de la escena.
		segundosText.text = ("Segundos: "+ contador);
		
	}// Termina función.
}
