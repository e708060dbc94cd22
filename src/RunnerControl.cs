using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Moves the climber, spawns a new platform on each climb and runs the timed power mode.
/// </summary>
[System.Serializable]
public class RunnerControl : MonoBehaviour
{
	// Espec√≠fica el texto de la UI de la escena.
	public Text levelsText;
	
	// Espec√≠fica cada modelo de los distintos tipos de plataformas.
	public GameObject @base;
	public GameObject basePicos;
	public GameObject basePicosFijos;
	public GameObject baseWorny;
	public GameObject comeTodo;
	
	// Modelo de la esfera de poder.
	public GameObject esfera;
	
	// Player y padre
	public GameObject player;
	public GameObject padre;
	
	// Ghosty 
	public GameObject ghosty;
	
	// Variables.
	private bool banderaHit;
	private bool banderaNoRepite;
	private float startTime;
	private float journeyLength;
	private float actualJourney;
	private Vector3 targetPosition;
	private float distCovered;
	private float fracJourney;
	private float yDistance;
	private int scoreLevel;
	private GameObject newBase;
	
	// Variables de la pantalla touch.
	private Vector2 fp = new Vector2();   //First touch position
    private Vector2 lp = new Vector2();   //Last touch position
	
	// Sonido que se reproduce al tener 10 diamantes.
	public AudioClip powerSound;
	
	// Bandera que permite indicar si est· activado el poder o no.
	bool poder = false;
	/// <summary>
	/// While power is on this counts down one per climb from 10; power ends when it reaches 0.
	/// </summary>
	int conteoDiamantes;
	
	// Bandera para detener los movimientos de la escena.
	bool gOver = false;
	
	// Variable que ayuda en la generacion aleatoria de los models de las plataformas.
	int randomNumber;
	
	void Start()
	{
		// Posici√≥n de la c√°mara, en el personaje y el ground.
		targetPosition = new Vector3(0, 0, -5.5f);
		yDistance = 0;
		// Espec√≠fica un punto donde se filmar√° el inicio de la escena.
		NewPosition();
		
		//Banderas.
		banderaHit = false;
		banderaNoRepite = false;
		
		// MÈtodo que indica que la esfera de poder no estarÅ activada desde el inicio de la escena, sino que requiere que el diamante lo active.
		esfera.gameObject.SetActive(false);
		
		gOver = false;
		
		scoreLevel = 0;
	}
	
	// MÈtodo que indica que cuando el jugador pierda no se siga moviendo la escena.
	void GameOver(){
		gOver = true;
	}
	
	// MÈtodo que permite subir.
	void Up(){
		// Condicionales sobre al gOver como true y banderaHit con respecto a false.
		if(!(gOver) && banderaHit == false){
			// One climb per landing: banderaHit blocks further Up calls until RecienteColision
			// clears it after touching a Base.
			scoreLevel++;
			
			// Bandera en true.
			banderaHit = true;
			
			// Traslado de posici√≥n en el eje y  en 0.5 unidades.
			transform.Translate(0, 0.5f, 0);
			
			// Envio de mensaje.
			comeTodo.SendMessage("AvanzaCometodo");
			
			// Tama√±o de distancia para el eje y.
			yDistance += 3;
			
			targetPosition = new Vector3(0, yDistance, -5.5f);
			
			NewPosition();
			
			// CambÅ la posici√≥n de la plataforma
			if(banderaNoRepite == false)
				banderaNoRepite = true;
			else
				banderaNoRepite = false;
			
			// El rango de 1 a 10 es establecido para la probabilidad de que la plataforma base,base y cambia de posicion, base picos y cambia de posici√≥n o baseWorny y cambia de posicion
			randomNumber = Random.Range(1,10);
			
			// The first climb after power starts spawns a Rayo base instead of a random one.
			if(conteoDiamantes == 10){
				newBase = (GameObject)Instantiate(@base, new Vector3(0,19 + yDistance, 0), Quaternion.identity);
					// Spawned platforms copy the parent's current yaw and are parented to it so
					// they rotate with later turns.
					float y = padre.transform.eulerAngles.y;
					Vector3 newRot = newBase.transform.eulerAngles;
					newRot.y = y;
					newBase.transform.eulerAngles = newRot;
					newBase.transform.parent = padre.transform;
					newBase.SendMessage("Rayo");
			}
			else{
				if(randomNumber < 6){
					newBase = (GameObject)Instantiate(@base, new Vector3(0,19 + yDistance, 0), Quaternion.identity);
					float y = padre.transform.eulerAngles.y;
					Vector3 newRot = newBase.transform.eulerAngles;
					newRot.y = y;
					newBase.transform.eulerAngles = newRot;
					newBase.transform.parent = padre.transform;
					newBase.SendMessage("Nivel",scoreLevel);
					newBase.SendMessage("Inicia",banderaNoRepite);
				}
				else if(banderaNoRepite){
					newBase = (GameObject)Instantiate(basePicos, new Vector3(0,19 + yDistance, 0), Quaternion.identity);
					float y = padre.transform.eulerAngles.y;
					Vector3 newRot = newBase.transform.eulerAngles;
					newRot.y = y;
					newBase.transform.eulerAngles = newRot;
					newBase.transform.parent = padre.transform;
				}
				else if(randomNumber < 8){
					newBase = (GameObject)Instantiate(basePicosFijos, new Vector3(0,19 + yDistance, 0), Quaternion.identity);
					float y = padre.transform.eulerAngles.y;
					Vector3 newRot = newBase.transform.eulerAngles;
					newRot.y = y;
					newBase.transform.eulerAngles = newRot;
					newBase.transform.parent = padre.transform;
				}
				else{
					newBase = (GameObject)Instantiate(baseWorny, new Vector3(0,19 + yDistance, 0), Quaternion.identity);
					float y = padre.transform.eulerAngles.y;
					Vector3 newRot = newBase.transform.eulerAngles;
					newRot.y = y;
					newBase.transform.eulerAngles = newRot;
					newBase.transform.parent = padre.transform;
				}
			}
			
			if(poder){
				conteoDiamantes--;
				if(conteoDiamantes == 0){
					poder = false;
					esfera.gameObject.SetActive(false);
					player.SendMessage("DesactivaPoder");
				}
			}
			
			// Se muestra el texto en la escena con respecto al current score de forma directa.
			levelsText.text = "SCORE LEVEL:" + scoreLevel;
			
			
			// Se llama el current score y se muestra como utima puntuaci√≥n en la escena de "GameOver".
			PlayerPrefs.SetInt("ScoreLevel", scoreLevel);
		
		}
	}
	
	// MetŠodo que permite movernos hacia la izquierda.
	void Left(){
		if(!(gOver)){
			padre.SendMessage("GiraIzquierda");
			ghosty.SendMessage("Izquierda");
		}
	}
	
	// MetŠodo que permite movernos hacia la derecha.
	void Right(){
		if(!(gOver)){
			padre.SendMessage("GiraDerecha");
			ghosty.SendMessage("Derecha");
		}
	}
	
	// MÈtodo que permite activar el poder y la esfera de poder, por medio del contador de diamantes. Ùnicamente cuando se ha hecho un consumo total de los diamantes se aplica una regresion a 0.
	void ActivaPoder(){
		poder = true;
		esfera.gameObject.SetActive(true);
		conteoDiamantes = 10;
		GetComponent<AudioSource>().PlayOneShot(powerSound);
	}
	
	// MÈtodo Update que de forma constante evalua o verifica los movimientos y pasos del juego(plataformas, controles, cambio de sprites, etc).
	void Update()
	{
		// While power is on Up is attempted every frame, so climbing is automatic and input is
		// ignored.
		// Si el poder se desactiva regresa al modo puro con el marcador cambiado con respecto a su estado.
		if(poder){
			Up();
		}else{
			
			// Llamados con referencia a los comandos que controlan el personaje.
			if(Input.GetKeyUp("up")){
				Up();
			}
			
			if(Input.GetKeyDown("left")){
				Left();
			}
			
			if(Input.GetKeyDown("right")){
				
				Right();
			}
			
			// RecolecciÛn d la info d los toques en la pantalla.
			foreach (Touch touch in Input.touches) {

				if (touch.phase == TouchPhase.Began) {
					 fp = touch.position;
					 lp = touch.position;
				}

				if (touch.phase == TouchPhase.Moved) {
					 lp = touch.position;
				}

				if (touch.phase == TouchPhase.Ended) {

					 //horizontal swipe
					 if(fp.x - lp.x > 40)//swipe left
					 { 
						Left();
					}else if (fp.x - lp.x < -40)//swipe right
					 {
						Right();
					 }else
					 {
							Up();
					 }
				 }
			}
		}	
		
		// Time since the last target change, used as the lerp factor over the journey length; the
		// 68 scales it for speed.
		distCovered = (Time.time - startTime);
		actualJourney = Vector3.Distance(transform.position, targetPosition);
		// Calcula la distancia.
		if(journeyLength>0)
			fracJourney = distCovered / journeyLength;
		
		if(actualJourney>0.3f)
			transform.position = Vector3.Lerp(transform.position, targetPosition, fracJourney*68*Time.deltaTime);
		// Within 0.3 units the position snaps to the exact target to finish the lerp.
		if(actualJourney < 0.3f)
			transform.position = new Vector3(0, yDistance, -5.5f);
		
	} // Termina el Update.
	
	// MÈtodo que establece una nueva posiciÛn.
	void NewPosition (){
		startTime = Time.time;
		journeyLength = Vector3.Distance(transform.position, targetPosition);
	}
	
	// Método que permite volver a subir después de una colisión con la base.
	void RecienteColision(){
		banderaHit = false;
	}
	
}
