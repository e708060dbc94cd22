using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;

/// <summary>
/// Collision handler on the player; counts diamonds and lives and drives game over. Each hazard
/// branch checks the shared over flag so only the first fatal hit starts the game-over coroutine.
/// </summary>
[System.Serializable]
public class RunnerCollisions : MonoBehaviour
{	
	// Sp√àcificaci√≥ de GameObjects.
	public GameObject player;
	public GameObject superPoder;
	public GameObject chispas;
	public GameObject gameOver;
	public Text diamantesText;
	public Text livesText;
	public GameObject ghosty;
	
	// Banderas.
	public bool over;
		
	// Variables.
	private GameObject newChispas;
	private int lives = 3;
	private int diamantes;
	
	// Espec√≠ficaci√≥n de sonidos.	
	public AudioClip jumpSound;
	public AudioClip diamanteSound;
	public AudioClip hitSound;
	public AudioClip rayoSound;
	public AudioClip livesSound;
	public AudioClip OverSound;
	
	void DesactivaPoder(){
		// Called back from RunnerControl when the power countdown reaches zero; the count drops
		// to what is left over a multiple of ten (10 to 0, 13 to 3), so hazards cost lives again
		// and the tenth diamond arms the power again.
		diamantes %= 10;
		diamantesText.text = ("DIAMONDS: " + diamantes);
	}
	
	void Start()
	{
		// Espec√≠ficaci√≥n de GameObjects que no van a estar activos  en la escena.
		gameOver.gameObject.SetActive(false);
		superPoder.gameObject.SetActive(false);
		// Banderas.
		over = false;
	}
	
	// Manejador de colisiones con los diferentes elementos del juego.
	void OnTriggerEnter (Collider colObj){

		// Elemento Base.
		if(colObj.gameObject.tag == "Base"){
			GetComponent<AudioSource>().PlayOneShot(jumpSound);
			player.SendMessage("RecienteColision");
		} // Se envia msj.
		
		if(colObj.gameObject.tag == "Diamante"){
			diamantes++;
			GetComponent<AudioSource>().PlayOneShot(diamanteSound);
			diamantesText.text = ("DIAMONDS: " + diamantes);
			// Only the exact value 10 triggers power; diamonds picked up while powered push the
			// count past 10 and do not retrigger it.
			if(diamantes == 10) 
				player.SendMessage("ActivaPoder");
			ghosty.SendMessage("Come");
			Destroy(colObj.gameObject);
		} // Se envia msj.
		
		// Elemento Bomba.
		if(colObj.gameObject.tag == "Bomba" || colObj.gameObject.tag == "Araknia"){
			if(!over){
				newChispas = (GameObject)Instantiate(chispas, colObj.transform.position, Quaternion.identity);
				Destroy(newChispas, 2);
				// While diamantes is 10 or more the power is treated as active, so hazards are
				// destroyed without costing a life.
				if(diamantes<10){
				lives--;
				livesText.text = ("BONES: " + lives);
					// Lives start at 3; at exactly 0 the game ends. A heart can raise lives above
					// 3.
					if(lives == 0){
						ghosty.SendMessage("Muere");
						StartCoroutine(RetardoGameOver());
					} // Se envia msj.
					else{
						GetComponent<AudioSource>().PlayOneShot(hitSound);
						ghosty.SendMessage("Golpeado");
					} // Se envia msj.
				}
				Destroy(colObj.gameObject);
			}	
		}
		
		// Elemento Spin.
		if(colObj.gameObject.tag == "Spin" && !over){
			newChispas = (GameObject)Instantiate(chispas, colObj.transform.position, Quaternion.identity);
			Destroy(newChispas, 2);
			if(diamantes<10){
				GetComponent<AudioSource>().PlayOneShot(hitSound);
				lives--;
				livesText.text = ("BONES: " + lives);
				if(lives == 0){
					ghosty.SendMessage("Muere");
					StartCoroutine(RetardoGameOver());
				} // Se envia msj.
				else
					ghosty.SendMessage("Golpeado");
			}
			Transform padre = colObj.transform.parent;
			Destroy(padre.gameObject);
		}
		
		// Elemento Corazon.
		if(colObj.gameObject.tag == "Corazon"){
			lives++;
			livesText.text = ("BONES: " + lives);
			GetComponent<AudioSource>().PlayOneShot(livesSound);
			Destroy(colObj.gameObject);
			ghosty.SendMessage("Come");
		
		} // Se envia msj.
		
		// Elemento Pico.
		if((colObj.gameObject.tag == "Picos" || colObj.gameObject.tag == "Cometodo" || colObj.gameObject.tag == "Bloque")){
			// Spikes, Cometodo and Bloque end the run at once regardless of lives, unless power is
			// active.
			if(!over && diamantes < 10)
			StartCoroutine(RetardoGameOver());
		}
		
		// Elemento Rayo.
		if((colObj.gameObject.tag == "Rayo")){
				GetComponent<AudioSource>().PlayOneShot(rayoSound);
				superPoder.gameObject.SetActive(true);
				superPoder.SendMessage("Dispara");
				Destroy(colObj.gameObject);
		} // Se envia msj.
	}
	
	// MetŠodo que activa el retardo de gameover, aquŠ se manejan mŁsicas y GameObjects que se activan en esta etapa.
	IEnumerator RetardoGameOver(){
		// Set first so hazards hit during the 3-second delay are ignored instead of starting
		// another coroutine.
		over = true;
		ghosty.SendMessage("Muere");
		player.SendMessage("GameOver");
		GetComponent<AudioSource>().PlayOneShot(OverSound);
		gameOver.gameObject.SetActive(true);
		// Retardo.
		yield return new WaitForSeconds(3);
		// Cambio de escena.
		UnityEngine.SceneManagement.SceneManager.LoadScene("GameOverAdmob");
	}
}
