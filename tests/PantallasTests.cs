/*
 * Checks the game-over screen and the buttons that change scenes, using PlayerPrefs both as input
 * and as the stored result. Anfitrion.Escena registers how a scene is laid out, and each
 * Anfitrion.Abre lays it out again. Reopening a scene therefore simulates a new visit while the
 * saved preferences stay in place.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// La pantalla de fin de partida y los cambios de escena.
public class PantallasTests : Prueba {

	[Fact]
	public void RatePromptPideValorarCadaTercerVisitaHastaQueSeValora() {
		GameObject panel = null;
		RatePrompt rate = null;
		Anfitrion.Escena("GameOver", () => {
			panel = new GameObject("panelRate");
			rate = new GameObject("rate").AddComponent<RatePrompt>();
			rate.panelRate = panel;
		});
		bool[] visto = new bool[4];
		for (int i = 0; i < 4; i++) {
			Anfitrion.Abre("GameOver");
			Cuadros(1);
			visto[i] = panel.activeSelf;
		}
		// The panel shows on the third visit and the counter then restarts, so after the fourth
		// visit Plays holds 1.
		Assert.Equal(new[] { false, false, true, false }, visto);
		Assert.Equal(1, PlayerPrefs.GetInt("Plays"));

		rate.Desactiva();
		Assert.False(panel.activeSelf);
		panel.SetActive(true);
		rate.RateGame();
		Assert.False(panel.activeSelf);
		Assert.Contains("Application.OpenURL(https://play.google.com/store/apps/details?id=com.TalbeNix.Pyrotechnics3d)", Anfitrion.Registro);
		// Six more visits cover two full cycles of three, and once the game is rated the panel
		// stays hidden for all of them.
		for (int i = 0; i < 6; i++) {
			Anfitrion.Abre("GameOver");
			Cuadros(1);
			Assert.False(panel.activeSelf);
		}
	}

	[Fact]
	public void LoadScorePrefabMuestraLaPuntuacionYElRecordAnteriorYSoloGuardaUnoMayor() {
		Text cartas = null, record = null;
		Anfitrion.Escena("GameOver", () => {
			LoadScorePrefab carga = new GameObject("puntos").AddComponent<LoadScorePrefab>();
			carga.scoreText = cartas = new GameObject("cartas").AddComponent<Text>();
			carga.recordText = record = new GameObject("record").AddComponent<Text>();
		});
		PlayerPrefs.SetInt("Record", 8);
		PlayerPrefs.SetInt("ScoreLevel", 5);
		Anfitrion.Abre("GameOver");
		Cuadros(1);
		Assert.Equal(("Cards: 5", "Record: 8"), (cartas.text, record.text));
		Assert.Equal(8, PlayerPrefs.GetInt("Record"));

		PlayerPrefs.SetInt("ScoreLevel", 12);
		Anfitrion.Abre("GameOver");
		Cuadros(1);
		// The record text still shows the value saved before this visit, while the higher level
		// replaces the stored record.
		Assert.Equal(("Cards: 12", "Record: 8"), (cartas.text, record.text));
		Assert.Equal(12, PlayerPrefs.GetInt("Record"));
	}

	[Fact]
	public void AnaliticsInformaUnaVezDeLasPartidasYElNivel() {
		PlayerPrefs.SetInt("Plays", 2);
		PlayerPrefs.SetInt("ScoreLevel", 6);
		Abre("GameOver", () => new GameObject("analitica").AddComponent<Analitics>());
		// The Plays and ScoreLevel values from the preferences go into a single gameOver event.
		Assert.Equal(new[] { "Analytics.CustomEvent(gameOver: plays=2, levels=6)" }, Anfitrion.Registro.FindAll(l => l.StartsWith("Analytics")));
	}

	[Fact]
	public void LosBotonesCambianDeEscenaAlAcabarElCuadro() {
		var casos = new (Action<GameObject> clic, string escena)[] {
			(g => g.AddComponent<IniciarJuego>().Jugar(), "Loading"),
			(g => g.AddComponent<ButtonEvents>().Replay(), "Loading"),
			(g => g.AddComponent<ButtonEvents>().Loading(), "Loading"),
			(g => g.AddComponent<ButtonEvents>().Free(), "Free"),
			(g => g.AddComponent<Reiniciar>().Reinicia(), "Mental Thunder"),
			(g => { g.AddComponent<SaveScorePrefab>(); g.SendMessage("GameOver"); }, "GameOver"),
		};
		foreach (var caso in casos) {
			Anfitrion.Abre("Menu");
			caso.clic(new GameObject("boton"));
			// Each button only requests the new scene, which is loaded when the frame ends, so the
			// old scene is still open at this point.
			Assert.Equal("Menu", Anfitrion.EscenaAbierta);
			Cuadros(1);
			Assert.Equal(caso.escena, Anfitrion.EscenaAbierta);
		}

		ButtonEvents tienda = new GameObject("tienda").AddComponent<ButtonEvents>();
		// The two store buttons each open a page and change no scene.
		tienda.MeltAway();
		tienda.LIA();
		Assert.Equal(new[] {
			"Application.OpenURL(https://play.google.com/store/apps/details?id=com.TalbeNix.MeltAway)",
			"Application.OpenURL(https://play.google.com/store/apps/details?id=com.TalbeNix.LastInAction)",
		}, Anfitrion.Registro.FindAll(l => l.StartsWith("Application")));
	}

	[Fact]
	public void LoadingAbreElJuegoDosSegundosDespuesDeEmpezar() {
		Abre("Loading", () => new GameObject("carga").AddComponent<Loading>());
		// Abre already ran the frame with Start. Nineteen more frames keep the loading scene, and
		// the twentieth opens the game, which is two seconds at a Dt of 0.1.
		Cuadros(19);
		Assert.Equal("Loading", Anfitrion.EscenaAbierta);
		Cuadros(1);
		Assert.Equal("Mental Thunder", Anfitrion.EscenaAbierta);
	}
}
