/*
 * Builds the tower scene around a player that carries RunnerControl and RunnerCollisions, with the
 * spawned platforms hung under padre. The tests check climbing, turning, pickups, hazards and the
 * end of the game. Input comes from Anfitrion key and touch calls, each followed by a frame, and
 * collisions are simulated by Golpe, which sends OnTriggerEnter with a tagged object. Results are
 * read from the Text fields, PlayerPrefs, the transforms of padre and comeTodo, the active state
 * of esfera, superPoder and gameOver, and the log.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// El escalador de torre, dispuesto como su escena: el jugador con RunnerControl y RunnerCollisions,
// padre, ghosty, comeTodo, los modelos de plataforma, la esfera y superPoder.
public class TorreTests : Prueba {
	private GameObject jugador, padre, ghosty, comeTodo, esfera, superPoder, gameOver;
	private RunnerCollisions colisiones;
	private Text niveles, diamantes, vidas;

	public TorreTests() {
		Anfitrion.Escena("Torre", () => {
			jugador = new GameObject("jugador");
			jugador.AddComponent<AudioSource>();
			RunnerControl control = jugador.AddComponent<RunnerControl>();
			colisiones = jugador.AddComponent<RunnerCollisions>();
			control.player = colisiones.player = jugador;
			(padre = new GameObject("padre")).AddComponent<GiraPadre>();
			(ghosty = new GameObject("ghosty")).AddComponent<Animator>();
			ghosty.AddComponent<AnimacionGhosty>();
			control.ghosty = colisiones.ghosty = ghosty;
			(comeTodo = new GameObject("comeTodo")).AddComponent<ComeTodo>();
			(superPoder = new GameObject("superPoder")).AddComponent<Animator>();
			superPoder.AddComponent<SuperPoder>();
			(control.padre, control.comeTodo, control.esfera, colisiones.superPoder) = (padre, comeTodo, esfera = new GameObject("esfera"), superPoder);
			colisiones.gameOver = gameOver = new GameObject("gameOver");
			colisiones.chispas = Anfitrion.Prefab("chispas");
			control.levelsText = niveles = new GameObject("niveles").AddComponent<Text>();
			colisiones.diamantesText = diamantes = new GameObject("diamantes").AddComponent<Text>();
			colisiones.livesText = vidas = new GameObject("vidas").AddComponent<Text>();

			control.@base = Anfitrion.Prefab("base");
			ControlBase plataforma = control.@base.AddComponent<ControlBase>();
			GameObject letrero = new GameObject("letrero");
			letrero.transform.parent = control.@base.transform;
			plataforma.nivelText = letrero.AddComponent<Text>();
			plataforma.rayo = Anfitrion.Prefab("rayo");
			plataforma.rayo.tag = "Rayo";
			(control.basePicos, control.basePicosFijos, control.baseWorny) = (Anfitrion.Prefab("basePicos"), Anfitrion.Prefab("basePicosFijos"), Anfitrion.Prefab("baseWorny"));
		});
		Anfitrion.Abre("Torre");
		Cuadros(1);
	}

	// Lo que el jugador toca: un objeto con esa etiqueta y su colisionador.
	private GameObject Golpe(string etiqueta, GameObject duenio = null) {
		GameObject objeto = new GameObject(etiqueta) { tag = etiqueta };
		if (duenio != null)
			objeto.transform.parent = duenio.transform;
		jugador.SendMessage("OnTriggerEnter", objeto.AddComponent<Collider>());
		return objeto;
	}

	private List<GameObject> Plataformas() {
		return Anfitrion.Objetos.Where(o => o.transform.parent == padre.transform).ToList();
	}

	/// <summary>
	/// This is padre's rotation around y read back as euler angles, so a turn to -90 reads as 270.
	/// </summary>
	private float Giro => padre.transform.eulerAngles.y;

	[Fact]
	public void CadaSubidaEsperaUnaBaseYCuelgaDelPadreUnaPlataformaDiecinueveMasArriba() {
		// One left turn is made before climbing, so every platform checked below spawns while
		// padre is at 90.
		Anfitrion.Pulsa("left");
		Cuadros(1);
		for (int nivel = 1; nivel <= 12; nivel++) {
			Anfitrion.Suelta("up");
			Cuadros(1);
			// The second up comes before any base is touched and must not climb, so the level
			// still equals nivel.
			Anfitrion.Suelta("up");
			Cuadros(1);
			Assert.Equal("SCORE LEVEL:" + nivel, niveles.text);
			Assert.Equal(nivel, PlayerPrefs.GetInt("ScoreLevel"));
			// Each climb raises comeTodo by 3 and adds a platform 19 above that height. For
			// example, at level 2 comeTodo is at 6 and the new platform is at 25.
			Assert.Equal(3f * nivel, comeTodo.transform.position.y);
			Assert.Equal(nivel, Plataformas().Count);
			GameObject nueva = Plataformas().Last();
			Assert.Equal(19f + 3f * nivel, nueva.transform.position.y);
			ControlBase plana = nueva.GetComponent<ControlBase>();
			// La plana toma su otra posición una subida sí y otra no.
			Assert.Equal(plana != null && nivel % 2 == 1 ? 270f : 90f, nueva.transform.eulerAngles.y);
			if (plana != null)
				Assert.Equal("" + nivel, plana.nivelText.text);
			// Touching a base allows the next climb.
			Golpe("Base");
		}
	}

	[Fact]
	public void IzquierdaYDerechaGiranElPadreYAGhostyHastaQueTerminaLaPartida() {
		Anfitrion.Pulsa("left");
		Cuadros(1);
		Assert.Equal(90f, Giro);
		Anfitrion.Pulsa("right");
		Cuadros(1);
		Anfitrion.Pulsa("right");
		Cuadros(1);
		Assert.Equal(270f, Giro);
		// Left adds 90 and each right subtracts 90, giving 90, then 0, then 270. Each turn plays a
		// ghosty state, which is read after skipping the first line of the log.
		Assert.Equal(new[] { "ghosty: Animator.Play(Izquierda)", "ghosty: Animator.Play(Derecha)", "ghosty: Animator.Play(Derecha)" }, Anfitrion.Registro.Skip(1));

		jugador.SendMessage("GameOver");
		Anfitrion.Pulsa("left");
		Anfitrion.Suelta("up");
		Cuadros(1);
		Anfitrion.Pulsa("right");
		Cuadros(1);
		Assert.Equal(270f, Giro);
		Assert.Null(niveles.text);
		// After GameOver the keys are ignored: the angle stays the same, no level is written and
		// the log keeps its four lines.
		Assert.Equal(4, Anfitrion.Registro.Count);
	}

	[Fact]
	public void UnToqueSubeYDeslizarGira() {
		void Desliza(float desde, float hasta) {
			foreach (var (fase, x) in new[] { (TouchPhase.Began, desde), (TouchPhase.Moved, hasta), (TouchPhase.Ended, hasta) }) {
				Anfitrion.Toca(new Touch { phase = fase, position = new Vector2(x, 300) });
				Cuadros(1);
			}
		}
		// A ten-pixel swipe counts as a tap and climbs, while a hundred-pixel move to the left or
		// right turns padre the same way the keys do.
		Desliza(200, 210);
		Assert.Equal("SCORE LEVEL:1", niveles.text);
		Desliza(200, 100);
		Assert.Equal(90f, Giro);
		Desliza(100, 200);
		Assert.Equal(0f, Giro);
	}

	[Fact]
	public void DiezDiamantesDanUnRayoYDiezSubidasSolasYLuegoSeRestan() {
		// Ten diamonds turn the power on at once, so the sphere shows and ghosty plays Come.
		for (int i = 0; i < 10; i++)
			Golpe("Diamante");
		Assert.Equal("DIAMONDS: 10", diamantes.text);
		Assert.True(esfera.activeSelf);
		Assert.Contains("ghosty: Animator.Play(Come)", Anfitrion.Registro);
		Cuadros(1);
		GameObject primera = Assert.Single(Plataformas());
		Assert.Single(Anfitrion.Objetos, o => o.tag == "Rayo" && o.transform.parent == primera.transform);
		// While the power lasts, each base that is touched climbs on its own, up to level 10.
		for (int i = 2; i <= 10; i++) {
			Golpe("Base");
			Cuadros(1);
			Assert.Equal("SCORE LEVEL:" + i, niveles.text);
		}
		Assert.False(esfera.activeSelf);
		Assert.Equal("DIAMONDS: 0", diamantes.text);
		// After ten climbs the power and the diamonds are gone, and touching a base no longer
		// climbs.
		Golpe("Base");
		Cuadros(1);
		Assert.Equal("SCORE LEVEL:10", niveles.text);
	}

	[Fact]
	public void DiezDiamantesMasConElPoderPuestoNoLoDejanPuestoAlAcabar() {
		for (int i = 0; i < 10; i++)
			Golpe("Diamante");
		// Diamonds picked up during the power are dropped when it ends, and a bomb afterwards
		// costs a life again.
		for (int i = 0; i < 10; i++) {
			Golpe("Diamante");
			Cuadros(1);
			Golpe("Base");
		}
		Assert.False(esfera.activeSelf);
		Assert.Equal("DIAMONDS: 0", diamantes.text);
		Golpe("Bomba");
		Assert.Equal("BONES: 2", vidas.text);
		for (int i = 0; i < 10; i++)
			Golpe("Diamante");
		Assert.True(esfera.activeSelf);
	}

	[Fact]
	public void LosGolpesQuitanVidasUnCorazonDaUnaYSinVidasTerminaLaPartida() {
		// Lives start at 3; a bomb or an araknia takes one each, and a heart gives one back.
		Golpe("Bomba");
		Assert.Equal("BONES: 2", vidas.text);
		Assert.Contains("ghosty: Animator.Play(Golpeado)", Anfitrion.Registro);
		Golpe("Corazon");
		Assert.Equal("BONES: 3", vidas.text);
		Golpe("Araknia");
		Golpe("Bomba");
		// One life is left at this point, so the game goes on.
		Assert.False(gameOver.activeSelf);
		Golpe("Araknia");
		Assert.Equal("BONES: 0", vidas.text);
		Assert.Contains("ghosty: Animator.Play(Muere)", Anfitrion.Registro);
		Assert.True(gameOver.activeSelf);
		// At zero lives, further hits no longer change the count.
		Golpe("Bomba");
		Assert.Equal("BONES: 0", vidas.text);
		// The next scene opens on the thirtieth frame after the death, which is three seconds at a
		// Dt of 0.1.
		Cuadros(29);
		Assert.Equal("Torre", Anfitrion.EscenaAbierta);
		Cuadros(1);
		Assert.Equal("GameOverAdmob", Anfitrion.EscenaAbierta);
	}

	[Fact]
	public void PicosComeTodoYBloqueTerminanLaPartidaSalvoConDiezDiamantes() {
		foreach (string peligro in new[] { "Picos", "Cometodo", "Bloque" }) {
			Anfitrion.Abre("Torre");
			Cuadros(1);
			Golpe(peligro);
			Assert.True(gameOver.activeSelf);
		}

		Anfitrion.Abre("Torre");
		Cuadros(1);
		for (int i = 0; i < 10; i++)
			Golpe("Diamante");
		// With ten diamonds, spikes, bombs and spinning blades neither end the game nor take a
		// life, so the lives text is never written.
		Golpe("Picos");
		Golpe("Bomba");
		Golpe("Spin", new GameObject("aspas"));
		Assert.False(gameOver.activeSelf);
		Assert.Null(vidas.text);
	}

	[Fact]
	public void UnRayoMuestraElSuperPoderYUnSpinQuitaUnaVidaYSuPadre() {
		Assert.False(superPoder.activeSelf);
		Golpe("Rayo");
		Assert.True(superPoder.activeSelf);
		Assert.Contains("superPoder: Animator.Play(Dispara)", Anfitrion.Registro);

		GameObject aspas = new GameObject("aspas");
		// A spin hit costs a life, and one frame later its parent is destroyed.
		Golpe("Spin", aspas);
		Assert.Equal("BONES: 2", vidas.text);
		Cuadros(1);
		Assert.DoesNotContain(aspas, Anfitrion.Objetos);
	}
}
