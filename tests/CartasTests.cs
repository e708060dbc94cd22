/*
 * Plays one round of the card game through Juego and checks the result in Cerebro, PlayerPrefs and
 * the Anfitrion log. Every test starts from the constructor, which calls Juego.Registra, opens the
 * game scene and runs one frame. Hasta then runs frames until a condition holds. EsperaLosBotones
 * uses it to wait until every option button is active before any choice is made.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// Una ronda del juego de cartas, con la escena que dispone el propio ejemplo.
public class CartasTests : Prueba {

	public CartasTests() {
		Juego.Registra();
		Anfitrion.Abre("Mental Thunder");
		Juego.Cuadro();
	}

	// Corre cuadros del ejemplo hasta que se cumpla la condición, con un tope.
	private static void Hasta(Func<bool> condicion) {
		// The loop stops after 600 frames, and a condition that still fails is reported by the
		// assertion below.
		for (int i = 0; i < 600 && !condicion(); i++)
			Juego.Cuadro();
		Assert.True(condicion());
	}

	private static void EsperaLosBotones() {
		Hasta(() => Juego.BotonesDeOpcion().All(b => b.gameObject.activeSelf));
	}

	[Fact]
	public void SeisCartasBienElegidasSumanSeisGuardanElNivelYRepartenOtraVez() {
		EsperaLosBotones();
		Juego.Elige(string.Join(" ", Juego.Cerebro.cartas));
		Hasta(() => Juego.Cerebro.score == 6);
		Assert.Equal(6, PlayerPrefs.GetInt("ScoreLevel"));
		Hasta(() => Anfitrion.Registro.Count(l => l == "craneo: Animator.Play(Craneo)") == 2);
		Assert.Equal(6, Juego.Cerebro.score);
		Assert.Equal("Score: 6", Juego.Cerebro.scoreText.text);
		Assert.Equal("Mental Thunder", Anfitrion.EscenaAbierta);
	}

	[Fact]
	public void UnaCartaMalElegidaPierdeYDosSegundosDespuesTerminaLaPartida() {
		EsperaLosBotones();
		string[] elegidas = (string[])Juego.Cerebro.cartas.Clone();
		// The first card is swapped with the first card that differs from it, because swapping it
		// with an equal card would leave the order correct.
		int otra = Array.FindIndex(elegidas, c => c != elegidas[0]);
		(elegidas[0], elegidas[otra]) = (elegidas[otra], elegidas[0]);
		Juego.Elige(string.Join(" ", elegidas));
		Hasta(() => Anfitrion.Registro.Contains("rauden: Animator.Play(Pierde)"));
		Assert.Contains("cubeRauden: Animator.Play(CubeRauden)", Anfitrion.Registro);
		// Nineteen frames after the loss the scene is still open, and the twentieth frame switches
		// it, which pins down the delay.
		for (int i = 0; i < 19; i++)
			Juego.Cuadro();
		Assert.Equal("Mental Thunder", Anfitrion.EscenaAbierta);
		Juego.Cuadro();
		Assert.Equal("GameOver", Anfitrion.EscenaAbierta);
	}

	[Fact]
	public void SinElegirSeAcabaElTiempoYTerminaLaPartida() {
		Hasta(() => Anfitrion.EscenaAbierta == "GameOver");
		Assert.Contains("sonidos: AudioSource.PlayOneShot(timeSound)", Anfitrion.Registro);
		Assert.Contains("logoTime: Animator.Play(LetreroAnimado)", Anfitrion.Registro);
		Assert.DoesNotContain("rauden: Animator.Play(Pierde)", Anfitrion.Registro);
	}
}
