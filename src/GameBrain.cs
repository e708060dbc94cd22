/*
 * Runs one memory round as a timeline of 0.2-second ticks. Update counts ticks and, at fixed tick
 * numbers, deals six random cards, sends ActivaAnimacion, Tiembla and Oscurece to the six effect
 * objects, shows eight answer buttons with a countdown, and then sends Dispara to each card in
 * turn. The player must click the six dealt cards back in the order dealt: OpcionFX records each
 * pick, and after the sixth pick RetardoCartas jumps the timeline to the firing stage. Paso takes
 * a position from 1 to 6 and checks that pick against the dealt card, adding to the score or
 * ending the game. A full set of six matches saves the score and restarts the timeline through
 * RetardoWin, while a miss or a timeout loads GameOver after two seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class GameBrain : MonoBehaviour {
	public GameObject CardSlot1;
	public GameObject CardSlot2;
	public GameObject CardSlot3;
	public GameObject CardSlot4;
	public GameObject CardSlot5;
	public GameObject CardSlot6;
	public GameObject EffectObject1;
	public GameObject EffectObject2;
	public GameObject EffectObject3;
	public GameObject EffectObject4;
	public GameObject EffectObject5;
	public GameObject EffectObject6;
	public GameObject ChosenSlot1;
	public GameObject ChosenSlot2;
	public GameObject ChosenSlot3;
	public GameObject ChosenSlot4;
	public GameObject ChosenSlot5;
	public GameObject ChosenSlot6;
	/// <summary>
	/// Holds the last random draw: a table index in CreaCartas and a layout number in
	/// MuestraBotonesCartas.
	/// </summary>
	public int randomNum;

	private int i;
	/// <summary>
	/// Name of the last clicked button, which is also the sprite name of the card it shows.
	/// </summary>
	private string elegidoNum;
	/// <summary>
	/// Sprite names of the six dealt cards, in deal order; Paso compares position n here with
	/// position n of cartasElegidas.
	/// </summary>
	public string[] cartas = new string[6];
	/// <summary>
	/// Names for the eight answer buttons: the six dealt cards in one of the fixed layouts plus two
	/// extra names.
	/// </summary>
	public string[] buttonCards = new string[8];
	/// <summary>
	/// Names the player picked, stored in click order by OpcionFX.
	/// </summary>
	public string[] cartasElegidas = new string[6];
	/// <summary>
	/// Table indices drawn for each dealt card; cartas holds the names they map to.
	/// </summary>
	private int[] guardaCartas = new int[6];
	/// <summary>
	/// Lookup from index to sprite name, refilled by CreaCartas on each deal.
	/// </summary>
	private string[] opcionesCartas = new string[34];
	/// <summary>
	/// Seconds gathered since the last tick; it is reset to 0 when it reaches 0.2, so any time
	/// beyond 0.2 is dropped.
	/// </summary>
	private float cont;
	/// <summary>
	/// Tick number. Every timeline step in Update is keyed to one value of it, and RetardoCartas
	/// and RetardoWin set it directly.
	/// </summary>
	private int contador;
	public GameObject seleccionado;
	/// <summary>
	/// Set on each new tick and cleared by the branch that handles that tick, so a step runs once
	/// per tick even though Update runs every frame.
	/// </summary>
	private bool bandera;
	/// <summary>
	/// Number of picks made in the current round, from 0 to 6.
	/// </summary>
	private int conteo;

	public GameObject manejadorSonidos;
	public GameObject craneo;
	public GameObject cubeRauden;
	public GameObject rauden;

	public UnityEngine.UI.Image OptionButton1;
	public UnityEngine.UI.Image OptionButton2;
	public UnityEngine.UI.Image OptionButton3;
	public UnityEngine.UI.Image OptionButton4;
	public UnityEngine.UI.Image OptionButton5;
	public UnityEngine.UI.Image OptionButton6;
	public UnityEngine.UI.Image OptionButton7;
	public UnityEngine.UI.Image OptionButton8;
	public UnityEngine.UI.Text segundosText;
	public UnityEngine.UI.Text scoreText;
	/// <summary>
	/// Gates every step from tick 85 on. Without it, the firing stage never starts.
	/// </summary>
	public bool continua;
	public GameObject logoTime;

	/// <summary>
	/// Count of correct matches. It carries across rounds until the scene is loaded again.
	/// </summary>
	public int score;

	// Update is called once per frame
	public void Update () {
		// Example: at 60 fps deltaTime is about 0.0167, so cont reaches 0.2 after about 12 frames.
		// contador therefore rises about five times a second.
		cont += Time.deltaTime;
		if(cont >= 0.2f){
			contador ++;
			bandera = true;
			cont = 0;
			}
			
		/****************************************************/
		/*****************	CRANEO    **********************/
		/****************************************************/
		if(contador == 1 && bandera){
		// Tick 1, about 0.2 s in, deals a new hand and hides countdown text left over from a
		// previous round. SendMessage calls the named method on every script of the target object.
		bandera = false;
		craneo.SendMessage("ActivaAnimacion");
		CreaCartas();
		segundosText.gameObject.SetActive(false);
		cubeRauden.SendMessage("Parado");
		rauden.SendMessage("Parado");
		manejadorSonidos.SendMessage("PlayRisaSound");
		}
		/****************************************************/
		/***************** 	Cartas    **********************/
		/****************************************************/
		if(contador == 2 && bandera){
			// Ticks 2 to 7 send ActivaAnimacion to effect objects 1 to 6, one card per tick.
			bandera = false;
			EffectObject1.SendMessage("ActivaAnimacion");//CARTA1
		}
		if(contador == 3 && bandera){
			bandera = false;
			EffectObject2.SendMessage("ActivaAnimacion");//CARTA2
		}
		if(contador == 4 && bandera){
			bandera = false;
			EffectObject3.SendMessage("ActivaAnimacion");//CARTA3
		}
		if(contador == 5 && bandera){
			bandera = false;
			EffectObject4.SendMessage("ActivaAnimacion");//CARTA4
		}
		if(contador == 6 && bandera){
			bandera = false;
			EffectObject5.SendMessage("ActivaAnimacion");//CARTA5
		}
		if(contador == 7 && bandera){
			bandera = false;
			EffectObject6.SendMessage("ActivaAnimacion");//CARTA6
		}
		if(contador == 8 && bandera){
			// Tick 8 only clears the flag; no step runs again until tick 20.
			bandera = false;
		}		
		/****************************************************/
		/***************** 	TiembLA   **********************/
		/****************************************************/	
		if(contador == 20 && bandera){
		bandera = false;
		// Ticks 20 to 24, and then 28, send Tiembla to the six effect objects, each with its own
		// argument. Ticks 25 to 27 have no step.
		EffectObject1.SendMessage("Tiembla", "t1");
		}
		if(contador == 21 && bandera){
		bandera = false;
		EffectObject2.SendMessage("Tiembla", "t2");
		}
		if(contador == 22 && bandera){
		bandera = false;
		EffectObject3.SendMessage("Tiembla", "t3");	
		}
		if(contador == 23 && bandera){
		bandera = false;
		EffectObject4.SendMessage("Tiembla", "t4");	
		}
		if(contador == 24 && bandera){
		bandera = false;
		EffectObject5.SendMessage("Tiembla", "t5");	
		}
		if(contador == 28 && bandera){
		bandera = false;
		EffectObject6.SendMessage("Tiembla", "t6");
		}
		/****************************************************/
		/***************** Oscurecer    *********************/
		/****************************************************/
		if(contador == 29 && bandera){
		// Ticks 29 to 34 darken the six effect objects in turn, and the skull is hidden together
		// with the first.
		bandera = false;
		EffectObject1.SendMessage("Oscurece", "o1");
		craneo.SendMessage("Esconde");
		}
		if(contador == 30 && bandera){
		bandera = false;
		EffectObject2.SendMessage("Oscurece", "o2");
		}	
		if(contador == 31 && bandera){
		bandera = false;
		EffectObject3.SendMessage("Oscurece", "o3");
		}	
		if(contador == 32 && bandera){
		bandera = false;
		EffectObject4.SendMessage("Oscurece", "o4");
		}
		if(contador == 33 && bandera){
		bandera = false;
		EffectObject5.SendMessage("Oscurece", "o5");
		}
		if(contador == 34 && bandera){
		bandera = false;
		EffectObject6.SendMessage("Oscurece", "o6");
		// The buttons appear with the last darkening at tick 34, so picking can start before the
		// countdown text shows at tick 40.
		MuestraBotonesCartas();
		}
		/******************************************************/
		/**************** Tiempo de reaccion ******************/
		/******************************************************/	
		if(contador == 40 && bandera){//10
		// The shown number drops by one every 4 ticks, about 0.8 s, from 10 at tick 40 to 0 at
		// tick 80. From the buttons appearing at tick 34, this gives about 9.2 s in all.
		bandera = false;
		segundosText.gameObject.SetActive(true);
		segundosText.text = "10";
		}
		if(contador == 44 && bandera){//9
		bandera = false;
		segundosText.text = "9";
		}	
		if(contador == 48 && bandera){//8
		bandera = false;
		segundosText.text = "8";
		}	
		if(contador == 52 && bandera){//7
		bandera = false;
		segundosText.text = "7";
		}
		if(contador == 56 && bandera){//6
		bandera = false;
		segundosText.text = "6";
		}
		if(contador == 60 && bandera){//5
		bandera = false;
		segundosText.text = "5";
		}
		if(contador == 64 && bandera){//4
		bandera = false;
		segundosText.text = "4";
		}
		if(contador == 68 && bandera){//3
		bandera = false;
		segundosText.text = "3";
		}
		if(contador == 72 && bandera){//2
		bandera = false;
		segundosText.text = "2";
		}
		if(contador == 76 && bandera){//1
		bandera = false;
		segundosText.text = "1";
		}	
		// At tick 80 the round goes on only if the sixth pick has just been made, which leaves
		// conteo at 6. RetardoCartas resets conteo to 0 0.2 s after the sixth pick and jumps
		// contador to 85, so usually this branch is reached only when picks are unfinished and
		// time is up.
		if(contador == 80 && bandera){//0
		bandera = false;
		segundosText.text = "0";
		if(conteo == 6){
		continua = true;
		}
		else{
		// On this path continua stays false, so no step from tick 85 on runs during the two
		// seconds before GameOver loads.
		manejadorSonidos.SendMessage("PlayTimeSound");
		logoTime.SendMessage("BajaLetrero");
		StartCoroutine(RetardoGameOver());
		}
		}
		/******************************************************/
		/*********** Start Juego Continua	 ******************/
		/******************************************************/	
		if(contador == 85 && bandera && continua){
		// Tick 85 is the tick RetardoCartas jumps to. Here the buttons and the countdown are
		// cleared before firing starts.
		bandera = false;
		EscondeBotonesCartas();
		segundosText.gameObject.SetActive(false);
		}
		/******************************************************/
		/************ FIRE 						***************/
		/******************************************************/	
		if(contador == 90 && bandera && continua){
		bandera = false;
		// Each effect object gets Dispara with its own argument and a matching fire sound, 6 to 7
		// ticks (1.2 to 1.4 s) apart. Each shot is followed 2 ticks later by Protege on rauden.
		EffectObject1.SendMessage("Dispara", "b1");
		manejadorSonidos.SendMessage("PlayFireSound1");
		}
		if(contador == 92 && bandera && continua){
		bandera = false;
		rauden.SendMessage("Protege");
		}
		if(contador == 97 && bandera && continua){
		bandera = false;
		EffectObject2.SendMessage("Dispara", "b2");
		manejadorSonidos.SendMessage("PlayFireSound2");
		}
		if(contador == 99 && bandera && continua){
		bandera = false;
		rauden.SendMessage("Protege");
		}
		if(contador == 104 && bandera && continua){
		bandera = false;
		EffectObject3.SendMessage("Dispara", "b3");
		manejadorSonidos.SendMessage("PlayFireSound3");
		}
		if(contador == 106 && bandera && continua){
		bandera = false;
		rauden.SendMessage("Protege");
		}
		if(contador == 111 && bandera && continua){
		bandera = false;
		EffectObject4.SendMessage("Dispara", "b4");
		manejadorSonidos.SendMessage("PlayFireSound4");
		}
		if(contador == 113 && bandera && continua){
		bandera = false;
		rauden.SendMessage("Protege");
		}
		if(contador == 117 && bandera && continua){
		bandera = false;
		EffectObject5.SendMessage("Dispara", "b5");
		manejadorSonidos.SendMessage("PlayFireSound5");
		}
		if(contador == 119 && bandera && continua){
		bandera = false;
		rauden.SendMessage("Protege");
		}
		if(contador == 124 && bandera && continua){
		bandera = false;
		EffectObject6.SendMessage("Dispara", "b6");
		manejadorSonidos.SendMessage("PlayFireSound6");
		}
		if(contador == 126 && bandera && continua){
		bandera = false;
		// Tick 126 is the last keyed step. After it, contador keeps rising with nothing keyed to
		// it until RetardoWin resets it or a scene loads.
		rauden.SendMessage("Protege");
		}
		
	}

	/// <summary>
	/// Hides the chosen slots and the answer buttons before the first tick. continua starts false,
	/// so the firing steps stay off until six picks are made.
	/// </summary>
	public void Start () {
		EscondeCartas();
		EscondeCartasSuelo();
		EscondeBotonesCartas();
		randomNum = 40;
		continua = false;
	}

	/// <summary>
	/// Fills the name table, deals six cards, and loads each name as a sprite from Resources onto
	/// the six card slots.
	/// </summary>
	public void CreaCartas(){
		opcionesCartas[0] ="A";
		opcionesCartas[1] ="B";
		opcionesCartas[2] ="C";
		opcionesCartas[3] ="D";
		opcionesCartas[4] ="E";
		opcionesCartas[5] ="F";
		opcionesCartas[6] ="G";
		opcionesCartas[7] ="H";
		opcionesCartas[8] ="I";
		opcionesCartas[9] ="J";
		opcionesCartas[10] ="K";
		opcionesCartas[11] ="L";
		opcionesCartas[12] ="M";
		opcionesCartas[13] ="N";
		opcionesCartas[14] ="O";
		opcionesCartas[15] ="P";
		opcionesCartas[16] ="Q"; 
		opcionesCartas[17] ="R"; 
		opcionesCartas[18] ="S"; 
		opcionesCartas[19] ="T"; 
		opcionesCartas[20] ="U"; 
		opcionesCartas[21] ="W"; 
		opcionesCartas[22] ="X"; 
		opcionesCartas[23] ="Y"; 
		opcionesCartas[24] ="Z"; 
		opcionesCartas[25] ="1"; 
		opcionesCartas[26] ="2"; 
		opcionesCartas[27] ="3"; 
		opcionesCartas[28] ="4"; 
		opcionesCartas[29] ="5"; 
		opcionesCartas[30] ="6"; 
		opcionesCartas[31] ="7"; 
		opcionesCartas[32] ="8"; 
		opcionesCartas[33] ="9";
		
		// The int overload of Random.Range excludes its upper bound, so each index is 0 to 23 and
		// only the first 24 names can be dealt. Each slot is drawn on its own, so a name can
		// appear more than once. Example: a draw of 2 gives "C".
		for (i = 0 ; i <= 5; i++) {		
			randomNum = Random.Range(0,24);
			guardaCartas[i] = randomNum;
			cartas[i] = opcionesCartas[guardaCartas[i]];//ASIGNA LOS NUMEROS ALAITORIOS AL ARRAY	
		}
		// The card name is also the Resources path of its sprite: "C" loads the sprite asset named
		// C.
		CardSlot1.transform.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(cartas[0], typeof(Sprite)) as Sprite;
		CardSlot2.transform.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(cartas[1], typeof(Sprite)) as Sprite;
		CardSlot3.transform.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(cartas[2], typeof(Sprite)) as Sprite;
		CardSlot4.transform.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(cartas[3], typeof(Sprite)) as Sprite;
		CardSlot5.transform.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(cartas[4], typeof(Sprite)) as Sprite;
		CardSlot6.transform.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(cartas[5], typeof(Sprite)) as Sprite;
		
	}

	/// <summary>
	/// Hides the six slots that show the player's picks. This runs at start and when a round is
	/// won.
	/// </summary>
	public void EscondeCartasSuelo(){
		ChosenSlot1.gameObject.SetActive(false);
		ChosenSlot2.gameObject.SetActive(false);
		ChosenSlot3.gameObject.SetActive(false);
		ChosenSlot4.gameObject.SetActive(false);
		ChosenSlot5.gameObject.SetActive(false);
		ChosenSlot6.gameObject.SetActive(false);
	}

	public void EscondeCartas(){
	}
	/// <summary>
	/// Hides all eight answer buttons. This runs at start, after the sixth pick and at tick 85.
	/// </summary>
	public void EscondeBotonesCartas(){
		OptionButton1.gameObject.SetActive(false);
		OptionButton2.gameObject.SetActive(false);
		OptionButton3.gameObject.SetActive(false);
		OptionButton4.gameObject.SetActive(false);
		OptionButton5.gameObject.SetActive(false);
		OptionButton6.gameObject.SetActive(false);
		OptionButton7.gameObject.SetActive(false);
		OptionButton8.gameObject.SetActive(false);
	}
	/// <summary>
	/// Shows the eight answer buttons and gives each one a card name from one randomly chosen fixed
	/// layout.
	/// </summary>
	public void MuestraBotonesCartas(){
		OptionButton1.gameObject.SetActive(true);
		OptionButton2.gameObject.SetActive(true);
		OptionButton3.gameObject.SetActive(true);
		OptionButton4.gameObject.SetActive(true);
		OptionButton5.gameObject.SetActive(true);
		OptionButton6.gameObject.SetActive(true);
		OptionButton7.gameObject.SetActive(true);
		OptionButton8.gameObject.SetActive(true);
		
		// The int overload returns a value from 0 to 14 and picks the layout. Every layout places
		// all six dealt cards plus two extra names, and an extra name can repeat or match a dealt
		// card.
		randomNum = Random.Range(0,15);
			
		if(randomNum == 0){
		buttonCards[0] = cartas[0];
		buttonCards[1] = cartas[1];
		buttonCards[2] = cartas[2];
		buttonCards[3] = cartas[3];
		buttonCards[4] = cartas[4];
		buttonCards[5] = cartas[5];
		buttonCards[6] ="F";
		buttonCards[7] ="A";
		}	
		if(randomNum == 1){			
		buttonCards[0] = cartas[1];
		buttonCards[1] = cartas[2];
		buttonCards[2] = cartas[3];
		buttonCards[3] = cartas[4];
		buttonCards[4] = cartas[5];
		buttonCards[5] ="C";
		buttonCards[6] = cartas[0];
		buttonCards[7] ="G";
		}	
		// Example: layout 2 puts the dealt cards in reverse order on buttons 1 to 4, 6 and 8, with
		// T on button 5 and F on button 7.
		if(randomNum == 2){				
		buttonCards[0] = cartas[5];
		buttonCards[1] = cartas[4];
		buttonCards[2] = cartas[3];
		buttonCards[3] = cartas[2];
		buttonCards[4] ="T";
		buttonCards[5] = cartas[1];
		buttonCards[6] ="F";
		buttonCards[7] = cartas[0];
		}	
		if(randomNum == 3){				
		buttonCards[0] ="D";
		buttonCards[1] ="W";
		buttonCards[2] = cartas[0];
		buttonCards[3] = cartas[2];
		buttonCards[4] = cartas[4];
		buttonCards[5] = cartas[1];
		buttonCards[6] = cartas[3];
		buttonCards[7] = cartas[5];
		}
		if(randomNum == 4){				
		buttonCards[0] = cartas[3];
		buttonCards[1] = cartas[2];
		buttonCards[2] = cartas[1];
		buttonCards[3] ="P";
		buttonCards[4] = cartas[0];
		buttonCards[5] = cartas[5];
		buttonCards[6] ="L";
		buttonCards[7] = cartas[4];
		}	
		if(randomNum == 5){	
		buttonCards[0] = cartas[2];
		buttonCards[1] = cartas[5];
		buttonCards[2] ="V";
		buttonCards[3] = cartas[3];
		buttonCards[4] = cartas[4];
		buttonCards[5] = cartas[1];
		buttonCards[6] ="N";
		buttonCards[7] = cartas[0];
		
		}	
		if(randomNum == 6){		
		buttonCards[0] = cartas[0];
		buttonCards[1] ="U";
		buttonCards[2] = cartas[5];
		buttonCards[3] = cartas[1];
		buttonCards[4] = cartas[4];
		buttonCards[5] = cartas[2];
		buttonCards[6] ="F";
		buttonCards[7] = cartas[3];
		}
		if(randomNum == 7){					
		buttonCards[0] = cartas[2];
		buttonCards[1] = cartas[1];
		buttonCards[2] ="O";
		buttonCards[3] = cartas[3];
		buttonCards[4] ="K";
		buttonCards[5] = cartas[0];
		buttonCards[6] = cartas[4];
		buttonCards[7] = cartas[5];
		}	
		if(randomNum == 8){	
		buttonCards[0] = cartas[5];
		buttonCards[1] = cartas[1];
		buttonCards[2] ="W";
		buttonCards[3] = cartas[3];
		buttonCards[4] = cartas[4];
		buttonCards[5] = cartas[0];
		buttonCards[6] ="F";
		buttonCards[7] = cartas[2];
		}	
		if(randomNum == 9){	
		buttonCards[0] = cartas[3];
		buttonCards[1] = cartas[4];
		buttonCards[2] = cartas[5];
		buttonCards[3] ="F";
		buttonCards[4] = cartas[2];
		buttonCards[5] = cartas[1];
		buttonCards[6] ="F";
		buttonCards[7] = cartas[0];
		
		}
		if(randomNum == 10){	
		buttonCards[0] = cartas[4];
		buttonCards[1] ="C";
		buttonCards[2] = cartas[5];
		buttonCards[3] = cartas[3];
		buttonCards[4] = cartas[2];
		buttonCards[5] = cartas[0];
		buttonCards[6] ="Y";
		buttonCards[7] = cartas[1];
		}
		if(randomNum == 11){					
		buttonCards[0] ="R";
		buttonCards[1] = cartas[3];
		buttonCards[2] = cartas[2];
		buttonCards[3] = cartas[5];
		buttonCards[4] = cartas[4];
		buttonCards[5] ="I";
		buttonCards[6] = cartas[0];
		buttonCards[7] = cartas[1];
		}	
		if(randomNum == 12){
		buttonCards[0] = cartas[4];
		buttonCards[1] = cartas[2];
		buttonCards[2] = cartas[0];
		buttonCards[3] = cartas[3];
		buttonCards[4] = cartas[1];
		buttonCards[5] = cartas[5];
		buttonCards[6] ="V";
		buttonCards[7] ="H";
		}
		if(randomNum == 13){	
		buttonCards[0] = cartas[2];
		buttonCards[1] = cartas[1];
		buttonCards[2] ="Q";
		buttonCards[3] = cartas[0];
		buttonCards[4] = cartas[4];
		buttonCards[5] = cartas[5];
		buttonCards[6] ="F";
		buttonCards[7] = cartas[3];
		}
		if(randomNum == 14){
		buttonCards[0] = cartas[3];
		buttonCards[1] = cartas[1];
		buttonCards[2] ="X";
		buttonCards[3] ="G";
		buttonCards[4] = cartas[4];
		buttonCards[5] = cartas[0];
		buttonCards[6] = cartas[2];
		buttonCards[7] = cartas[5];
		}
		if(randomNum == 15){	
		buttonCards[0] = cartas[0];
		buttonCards[1] = cartas[2];
		buttonCards[2] = cartas[1];
		buttonCards[3] = cartas[3];
		buttonCards[4] ="K";
		buttonCards[5] ="O";
		buttonCards[6] = cartas[5];
		buttonCards[7] = cartas[4];
		}

		// Setting name on the Image renames its GameObject. OpcionFX reads that name back to learn
		// which card a clicked button stands for.
		OptionButton1.sprite = Resources.Load(buttonCards[0], typeof(Sprite)) as Sprite;
		OptionButton1.name = buttonCards[0];
		OptionButton2.sprite = Resources.Load(buttonCards[1], typeof(Sprite)) as Sprite;
		OptionButton2.name = buttonCards[1];
		OptionButton3.sprite = Resources.Load(buttonCards[2], typeof(Sprite)) as Sprite;
		OptionButton3.name = buttonCards[2];
		OptionButton4.sprite = Resources.Load(buttonCards[3], typeof(Sprite)) as Sprite;
		OptionButton4.name = buttonCards[3];
		OptionButton5.sprite = Resources.Load(buttonCards[4], typeof(Sprite)) as Sprite;
		OptionButton5.name = buttonCards[4];
		OptionButton6.sprite = Resources.Load(buttonCards[5], typeof(Sprite)) as Sprite;
		OptionButton6.name = buttonCards[5];
		OptionButton7.sprite = Resources.Load(buttonCards[6], typeof(Sprite)) as Sprite;
		OptionButton7.name = buttonCards[6];
		OptionButton8.sprite = Resources.Load(buttonCards[7], typeof(Sprite)) as Sprite;
		OptionButton8.name = buttonCards[7];
	}

	/// <summary>
	/// Records one pick. The clicked object's name becomes the next entry of cartasElegidas and the
	/// sprite of the next chosen slot, so picks fill slots 1 to 6 in click order.
	/// </summary>
	public void OpcionFX(GameObject oFX){
		elegidoNum = oFX.gameObject.name;
		// After this increment, conteo is the pick number. Example: the third click gives 3 and
		// fills ChosenSlot3 and cartasElegidas[2].
		conteo ++;
		switch(conteo){

		case 1:
		ChosenSlot1.gameObject.SetActive(true);
		ChosenSlot1.transform.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(elegidoNum, typeof(Sprite)) as Sprite;
		cartasElegidas[0] = elegidoNum;
		
		break;
		case 2:
		ChosenSlot2.gameObject.SetActive(true);
		ChosenSlot2.transform.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(elegidoNum, typeof(Sprite)) as Sprite;
		cartasElegidas[1] = elegidoNum;
		
		break;
		case 3:
		ChosenSlot3.gameObject.SetActive(true);
		ChosenSlot3.transform.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(elegidoNum, typeof(Sprite)) as Sprite;
		cartasElegidas[2] = elegidoNum;
		
		break;
		case 4:
		ChosenSlot4.gameObject.SetActive(true);
		ChosenSlot4.transform.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(elegidoNum, typeof(Sprite)) as Sprite;
		cartasElegidas[3] = elegidoNum;
		
		break;
		case 5:
		ChosenSlot5.gameObject.SetActive(true);
		ChosenSlot5.transform.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(elegidoNum, typeof(Sprite)) as Sprite;
		cartasElegidas[4] = elegidoNum;
		
		break;
		// After the sixth pick the buttons go away and RetardoCartas resets the counter, so a later
		// round starts filling from slot 1.
		case 6:
		ChosenSlot6.gameObject.SetActive(true);
		ChosenSlot6.transform.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load(elegidoNum, typeof(Sprite)) as Sprite;
		
		cartasElegidas[5] = elegidoNum;
		EscondeBotonesCartas();
		StartCoroutine(RetardoCartas());
		break;
		
		}
		
		// The clicked button is hidden so it cannot be picked twice in the same round.
		oFX.gameObject.SetActive(false);
	}
	/// <summary>
	/// Checks the pick at position p against the dealt card at the same position. A match adds one
	/// to score and hides that chosen slot. A mismatch, or a p outside 1 to 6, falls to the else
	/// branch and ends the game. Example: dealt A then K and picked A then C, Paso(1) scores and
	/// Paso(2) loses.
	/// </summary>
	public void Paso(int p){
		if(p == 1 && cartas[0] == cartasElegidas[0]){
			score ++;
			ChosenSlot1.gameObject.SetActive(false);
		}
		else if(p == 2 && cartas[1] == cartasElegidas[1]){
			score ++;
			ChosenSlot2.gameObject.SetActive(false);
		}
		else if(p == 3 && cartas[2] == cartasElegidas[2]){
			score ++;
			ChosenSlot3.gameObject.SetActive(false);
		}
		else if(p == 4 && cartas[3] == cartasElegidas[3]){
			score ++;
			ChosenSlot4.gameObject.SetActive(false);
		}
		else if(p == 5 && cartas[4] == cartasElegidas[4]){
			score ++;
			ChosenSlot5.gameObject.SetActive(false);
		}
		else if(p == 6 && cartas[5] == cartasElegidas[5]){
			score ++;
			// The score that LoadScorePrefab reads is written only here, when all six picks of a
			// round match. A loss leaves the value last saved.
			PlayerPrefs.SetInt("ScoreLevel", (score));
			ChosenSlot6.gameObject.SetActive(false);
			StartCoroutine(RetardoWin());
		}
		else{
		// Clearing continua stops later firing steps from running during the two-second wait
		// before GameOver loads.
		continua = false;
		rauden.SendMessage("Pierde");
		cubeRauden.SendMessage("Pierde");
		StartCoroutine(RetardoGameOver());
		}
		scoreText.text = "Score: "+ score;
	}

	/// <summary>
	/// The 0.2 s wait lets the last chosen card show before resetting the pick counter and jumping
	/// to tick 85, which skips the rest of the countdown.
	/// </summary>
	public IEnumerator RetardoCartas(){
		yield return new WaitForSeconds(0.2f);
		conteo = 0;
		contador = 85;
		continua = true;
	}

	/// <summary>
	/// Plays the death sound at once, then waits two seconds before loading GameOver. Both the
	/// timeout and the mismatch paths use it.
	/// </summary>
	public IEnumerator RetardoGameOver(){
		manejadorSonidos.SendMessage("PlayMuereSound");
		yield return new WaitForSeconds (2);
		SceneManager.LoadScene("GameOver");
	}

	/// <summary>
	/// After all six match, the cards darken, the chosen slots clear, and the timeline restarts
	/// from tick 0 with a new deal, waiting again for six picks. The score carries over.
	/// </summary>
	public IEnumerator RetardoWin(){
		EffectObject1.SendMessage("Oscurece", "o1");
		EffectObject2.SendMessage("Oscurece", "o2");
		EffectObject3.SendMessage("Oscurece", "o3");
		EffectObject4.SendMessage("Oscurece", "o4");
		EffectObject5.SendMessage("Oscurece", "o5");
		EffectObject6.SendMessage("Oscurece", "o6");
		EscondeCartasSuelo();
		yield return new WaitForSeconds (2);
		contador = 0;
		cont = 0;
		bandera = true;
		// continua must be false again, or after a timeout in the new round the firing steps from
		// tick 85 would also run.
		continua = false;
	}
}
