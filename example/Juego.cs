using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// La parte del anfitrión para el juego de cartas: dispone las cuatro escenas como lo haría el
// inspector, entrega los disparos al jugador, hace los clics de los botones y escribe la pantalla.
public static class Juego {
	public const float Dt = 0.1f;

	public static IniciarJuego Menu;
	public static GameBrain Cerebro;
	public static GameObject Rauden;
	public static GameObject[] Particulas;
	public static ButtonEvents Botones;
	public static RatePrompt Valorar;

	private static readonly Dictionary<GameObject, string> etiquetas = new Dictionary<GameObject, string>();
	private static readonly Dictionary<GameObject, string> mostrado = new Dictionary<GameObject, string>();
	private static readonly Queue<string> elecciones = new Queue<string>();

	public static void Registra() {
		Anfitrion.Escena("Menu", () => Menu = new GameObject("menu").AddComponent<IniciarJuego>());
		Anfitrion.Escena("Loading", () => new GameObject("cargando").AddComponent<Loading>());
		Anfitrion.Escena("Mental Thunder", DisponeJuego);
		Anfitrion.Escena("GameOver", () => {
			GameObject pantalla = new GameObject("finDePartida");
			LoadScorePrefab puntos = pantalla.AddComponent<LoadScorePrefab>();
			puntos.scoreText = Visible("cards").AddComponent<Text>();
			puntos.recordText = Visible("record").AddComponent<Text>();
			Valorar = pantalla.AddComponent<RatePrompt>();
			Valorar.panelRate = Visible("panelRate");
			pantalla.AddComponent<Analitics>();
			Botones = pantalla.AddComponent<ButtonEvents>();
		});
	}

	// Cada partida empieza sin elecciones pendientes.
	private static void DisponeJuego() {
		elecciones.Clear();
		Cerebro = new GameObject("cerebro").AddComponent<GameBrain>();
		Rauden = new GameObject("rauden");
		Rauden.AddComponent<Animator>();
		Rauden.AddComponent<AnimacionRauden>();
		ColisionesPlayer colisiones = Rauden.AddComponent<ColisionesPlayer>();
		colisiones.gameBrain = Cerebro.gameObject;
		colisiones.chispas = Anfitrion.Prefab("chispas");
		Particulas = new GameObject[6];
		for (int n = 1; n <= 6; n++) {
			GameObject carta = Visible("carta" + n);
			carta.AddComponent<SpriteRenderer>();
			carta.AddComponent<Animator>();
			GameObject particula = Particulas[n - 1] = new GameObject("disparo" + n) { tag = "b" + n };
			particula.AddComponent<Collider>();
			particula.transform.parent = carta.transform;
			carta.AddComponent<AnimacionCarta>().particula = particula;
			Pon(Cerebro, "CardSlot" + n, carta);
			Pon(Cerebro, "EffectObject" + n, carta);
			Pon(colisiones, "ec" + n, carta);
			GameObject elegida = Visible("elegida" + n);
			elegida.AddComponent<SpriteRenderer>();
			Pon(Cerebro, "ChosenSlot" + n, elegida);
		}
		for (int n = 1; n <= 8; n++)
			Pon(Cerebro, "OptionButton" + n, Visible("boton" + n).AddComponent<Image>());
		Cerebro.segundosText = Visible("segundos").AddComponent<Text>();
		Cerebro.scoreText = Visible("score").AddComponent<Text>();
		Cerebro.craneo = Animado<AnimacionCraneo>("craneo");
		Cerebro.cubeRauden = Animado<AnimacionCuboRauden>("cubeRauden");
		Cerebro.logoTime = Animado<AnimacionesTime>("logoTime");
		Cerebro.rauden = Rauden;
		GameObject sonidos = Cerebro.manejadorSonidos = new GameObject("sonidos");
		sonidos.AddComponent<AudioSource>();
		SoundManager manejador = sonidos.AddComponent<SoundManager>();
		foreach (var campo in typeof(SoundManager).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
			campo.SetValue(manejador, new AudioClip { name = campo.Name });
	}

	// Lo que el inspector guarda en el campo de ese nombre.
	private static void Pon(object componente, string campo, object valor) {
		componente.GetType().GetField(campo).SetValue(componente, valor);
	}

	private static GameObject Animado<T>(string nombre) where T : MonoBehaviour, new() {
		GameObject go = new GameObject(nombre);
		go.AddComponent<Animator>();
		go.AddComponent<T>();
		return go;
	}

	// Un objeto que se ve en pantalla: su etiqueta no cambia aunque el juego le cambie el nombre.
	private static GameObject Visible(string etiqueta) {
		GameObject go = new GameObject(etiqueta);
		etiquetas[go] = etiqueta;
		return go;
	}

	public static Image[] BotonesDeOpcion() {
		return Enumerable.Range(1, 8).Select(n => (Image)typeof(GameBrain).GetField("OptionButton" + n).GetValue(Cerebro)).ToArray();
	}

	// Las seis cartas elegidas, en letras separadas por espacios; se pulsa una por cuadro.
	public static void Elige(string linea) {
		foreach (string letra in (linea ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries))
			elecciones.Enqueue(letra.ToUpperInvariant());
	}

	// Un cuadro del juego, con los clics y la física que pone el anfitrión. Falso si cambió la escena:
	// la nueva aún no tuvo su primer cuadro.
	public static bool Cuadro() {
		string escena = Anfitrion.EscenaAbierta;
		while (escena == "Mental Thunder" && elecciones.Count > 0) {
			string letra = elecciones.Dequeue();
			Image boton = BotonesDeOpcion().FirstOrDefault(b => b.gameObject.activeSelf && b.name == letra);
			if (boton != null) {
				Cerebro.OpcionFX(boton.gameObject);
				break;
			}
			Console.WriteLine("No hay botón " + letra);
		}
		Anfitrion.Cuadro(Dt);
		if (Anfitrion.EscenaAbierta != escena)
			return false;
		if (escena == "Mental Thunder")
			// El disparo de una carta, en cuanto se ve, alcanza al jugador.
			foreach (GameObject particula in Particulas.Where(p => p.activeSelf))
				Rauden.SendMessage("OnTriggerEnter", particula.GetComponent<Collider>());
		foreach (GameObject go in Anfitrion.Objetos.Where(etiquetas.ContainsKey)) {
			string ahora = !go.activeSelf ? "(oculto)" : go.GetComponent<SpriteRenderer>()?.sprite?.name
				?? go.GetComponent<Image>()?.sprite?.name ?? go.GetComponent<Text>()?.text ?? "(visible)";
			if (!mostrado.TryGetValue(go, out string antes) || antes != ahora)
				Console.WriteLine("  [pantalla] " + etiquetas[go] + ": " + ahora);
			mostrado[go] = ahora;
		}
		return true;
	}
}
