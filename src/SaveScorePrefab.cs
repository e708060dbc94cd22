using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[System.Serializable]
public class SaveScorePrefab : MonoBehaviour
{
	// Texto de variable para modificar al sistema.
	public Text scoreText;
	// Satisfacción de la variable.
	int score;
	
	// Metodo que aumenta el marcador del juego.
	void EnemyDown(){
		// Aumento de contador.
		score++;
		// Contador logra transferencia de los datos a la siguiente escena.
		PlayerPrefs.SetInt("Score", score);
		// Texto de scores obtenido.
		scoreText.text = ("Score: " + score);
		
	}
	
	// Metodo que establece el cambio de escena cuando "GameOver".
	void GameOver(){
		// Establece el load del siguiente scene.
		UnityEngine.SceneManagement.SceneManager.LoadScene("GameOver");
	}
}
