/*
 * Tests each standalone component on GameObjects built inside the test. The components are driven
 * by direct calls, SendMessage or Abre, and the results are read from Text, Light, Animator and
 * GameObject state and from the Anfitrion log. Abre and Cuadros advance the engine in frames of
 * Dt, so any value that depends on time is expressed as a count of frames.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Los componentes sueltos: cómic, marcador, segundero, luces, opciones al azar, salir y animaciones.
public class ComponentesTests : Prueba {

	[Fact]
	public void BotonesComicPasaDeBio0ABio13YVuelveSinSalirse() {
		GameObject comic = new GameObject("comic");
		comic.AddComponent<AudioSource>();
		BotonesComic botones = comic.AddComponent<BotonesComic>();
		botones.pageImage = new GameObject("pagina").AddComponent<Image>();
		botones.pageSound = new AudioClip { name = "hoja" };
		// Fourteen Next calls walk from bio1 to bio13, and the last call stays on bio13. The
		// fourteen Back calls below then walk down to bio0, and their last call stays there.
		for (int i = 1; i <= 14; i++) {
			botones.Next();
			Assert.Equal("bio" + Math.Min(i, 13), botones.pageImage.sprite.name);
		}
		for (int i = 12; i >= -1; i--) {
			botones.Back();
			Assert.Equal("bio" + Math.Max(i, 0), botones.pageImage.sprite.name);
		}
		// There are 28 calls but only 26 sounds, which matches the 26 page changes, so the two
		// calls that stayed at an end play no sound.
		Assert.Equal(26, Anfitrion.Registro.FindAll(l => l == "comic: AudioSource.PlayOneShot(hoja)").Count);
	}

	[Fact]
	public void SaveScorePrefabCuentaCadaEnemigoYLoGuarda() {
		GameObject jugador = new GameObject("jugador");
		SaveScorePrefab marcador = jugador.AddComponent<SaveScorePrefab>();
		marcador.scoreText = new GameObject("score").AddComponent<Text>();
		jugador.SendMessage("EnemyDown");
		jugador.SendMessage("EnemyDown");
		Assert.Equal("Score: 2", marcador.scoreText.text);
		Assert.Equal(2, PlayerPrefs.GetInt("Score"));
	}

	[Fact]
	public void SegunderoMuestraLosSegundosPasados() {
		Text texto = null;
		Abre("Juego", () => new GameObject("reloj").AddComponent<SegunderoUItext>().segundosText = texto = new GameObject("segundos").AddComponent<Text>());
		Cuadros(4);
		// The frame run by Abre plus these four makes five frames of 0.1, shown as 0.5.
		Assert.Equal("Segundos: 0.5", texto.text);
	}

	[Fact]
	public void Control3LucesApagaLasTresYCadaUnaSeEnciendeSola() {
		Control3Luces luces = null;
		Light[] l = new Light[5];
		Abre("Casa", () => {
			luces = new GameObject("luces").AddComponent<Control3Luces>();
			for (int i = 0; i < 5; i++)
				l[i] = new GameObject("luz" + i).AddComponent<Light>();
			(luces.light1, luces.light2, luces.light3, luces.lightFogata, luces.lightVentana) = (l[0], l[1], l[2], l[3], l[4]);
		});
		// After Start the three main lights are at 0, while the fire and window lights keep 1.
		Assert.Equal(new[] { 0f, 0f, 0f, 1f, 1f }, Array.ConvertAll(l, x => x.intensity));
		luces.PrendeLight2();
		Assert.Equal(new[] { 0f, 11f, 0f, 1f, 1f }, Array.ConvertAll(l, x => x.intensity));
		luces.PrendeLight3();
		Assert.Equal(new[] { 0f, 0f, 11f, 1f, 1f }, Array.ConvertAll(l, x => x.intensity));
		luces.PrendeLight1();
		// Each Prende call sets its own light to 11 and the other two main lights to 0, and only
		// PrendeLight1 also turns off the fire and window lights.
		Assert.Equal(new[] { 11f, 0f, 0f, 0f, 0f }, Array.ConvertAll(l, x => x.intensity));
	}

	[Fact]
	public void RandomOptionSpawnerMuestraUnaSolaOpcionAlDespertar() {
		// The choice is random, so twenty fresh scenes give more chances to catch a case with zero
		// or several options shown.
		for (int vez = 0; vez < 20; vez++) {
			GameObject[] opciones = new GameObject[5];
			GameObject objeto = null;
			Anfitrion.Escena("Memes", () => {
				for (int i = 0; i < 5; i++) {
					opciones[i] = new GameObject("opcion" + i);
					opciones[i].SetActive(false);
				}
				RandomOptionSpawner generador = (objeto = new GameObject("generador")).AddComponent<RandomOptionSpawner>();
				(generador.MemeOption1, generador.MemeOption2, generador.MemeOption3, generador.carne, generador.dinero) = (opciones[0], opciones[1], opciones[2], opciones[3], opciones[4]);
			});
			Anfitrion.Abre("Memes");
			Assert.Single(opciones, o => o.activeSelf);
			Assert.Equal("meme", objeto.tag);
		}
	}

	[Fact]
	public void SalirMenuYSalirPausaCierranElJuego() {
		GameObject menu = new GameObject("menu");
		menu.AddComponent<SalirMenu>();
		GameObject pausa = new GameObject("pausa");
		pausa.AddComponent<SalirPausa>();
		menu.SendMessage("Salir");
		pausa.SendMessage("Salir");
		Assert.Equal(new[] { "Application.Quit()", "Application.Quit()" }, Anfitrion.Registro);
	}

	[Fact]
	public void LasAnimacionesSeCongelanAlEmpezarYCadaLlamadaTocaSuEstado() {
		// Each row gives how to add the component, the message to send with its argument, the
		// state expected in Play (null when nothing should play) and the Animator speed expected
		// afterwards.
		var casos = new (Action<GameObject> pon, string metodo, object valor, string estado, float velocidad)[] {
			(g => g.AddComponent<AnimacionCraneo>(), "ActivaAnimacion", null, "Craneo", 1f),
			(g => g.AddComponent<AnimacionCraneo>(), "Esconde", null, "CraneoHide", 1f),
			(g => g.AddComponent<AnimacionCuboRauden>(), "Parado", null, "CubeParado", 1f),
			(g => g.AddComponent<AnimacionCuboRauden>(), "Pierde", null, "CubeRauden", 1f),
			(g => g.AddComponent<AnimacionRauden>(), "Parado", null, "Iddle", 1f),
			(g => g.AddComponent<AnimacionRauden>(), "Protege", null, "Protege", 1f),
			(g => g.AddComponent<AnimacionRauden>(), "Pierde", null, "Pierde", 1f),
			(g => g.AddComponent<AnimacionesTime>(), "BajaLetrero", null, "LetreroAnimado", 1f),
			(g => g.AddComponent<AnimacionesTime>(), "SubeLetrero", null, "LetreroArriba", 0f),
			(g => g.AddComponent<AnimacionesMagia>(), "Vierte", new Material(), "ViertePocion", 1f),
			(g => g.AddComponent<AnimacionesPathMagia>(), "ActivaAnimacion", null, "magiaruta", 1f),
			(g => g.AddComponent<AnimacionCarta>().particula = new GameObject("particula"), "ActivaAnimacion", null, null, 1f),
			(g => g.AddComponent<AnimacionCarta>().particula = new GameObject("particula"), "Tiembla", "t1", "t1", 0f),
			(g => g.AddComponent<AnimacionCarta>().particula = new GameObject("particula"), "Oscurece", "o1", "o1", 0f),
		};
		foreach (var caso in casos) {
			// The engine is cleared so the log holds only the lines from this case.
			Anfitrion.Reinicia();
			GameObject objeto = new GameObject("animado");
			Animator animador = objeto.AddComponent<Animator>();
			caso.pon(objeto);
			Cuadros(1);
			// One frame is enough for the component to freeze its Animator at speed 0.
			Assert.Equal(0f, animador.speed);
			objeto.SendMessage(caso.metodo, caso.valor);
			Assert.Equal(caso.estado == null ? new string[0] : new[] { "animado: Animator.Play(" + caso.estado + ")" }, Anfitrion.Registro);
			// Most calls restore speed 1, but SubeLetrero, Tiembla and Oscurece leave the Animator
			// frozen.
			Assert.Equal(caso.velocidad, animador.speed);
		}
	}

	[Fact]
	public void AnimacionCartaEscondeLaParticulaYDisparaLaMuestra() {
		GameObject carta = new GameObject("carta");
		carta.AddComponent<Animator>();
		GameObject particula = new GameObject("particula");
		carta.AddComponent<AnimacionCarta>().particula = particula;
		Cuadros(1);
		// The component hides its particle on the first frame.
		Assert.False(particula.activeSelf);
		// Dispara and Apaga each play the state passed as their argument, and they show or hide
		// the particle.
		carta.SendMessage("Dispara", "b1");
		Assert.True(particula.activeSelf);
		carta.SendMessage("Apaga", "t1");
		Assert.False(particula.activeSelf);
		Assert.Equal(new[] { "carta: Animator.Play(b1)", "carta: Animator.Play(t1)" }, Anfitrion.Registro);
	}
}
