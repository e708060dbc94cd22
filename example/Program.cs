/*
 * Plays the card game at the console: registers the scenes, opens the menu and runs frames through
 * Juego.Cuadro, asking for input whenever the open scene calls for it.
 */
using System;
using System.Linq;
using UnityEngine;

// Juega el juego de cartas en la consola: del menú a la pantalla de fin de partida.
public static class Program {
	public static void Main() {
		Juego.Registra();
		Anfitrion.Abre("Menu");
		bool preguntado = false;
		while (true) {
			if (Anfitrion.EscenaAbierta == "Menu") {
				Console.WriteLine("Pulsa Intro para jugar.");
				if (Console.ReadLine() == null)
					return;
				Juego.Menu.Jugar();
			}
			// False means the scene has just changed and has had no frame yet, so the loop starts
			// over.
			if (!Juego.Cuadro())
				continue;
			if (Anfitrion.EscenaAbierta == "Mental Thunder") {
				bool botones = Juego.BotonesDeOpcion().All(b => b.gameObject.activeSelf);
				// Asks only once each time all eight buttons come into view, because preguntado
				// keeps their state from the last frame.
				if (botones && !preguntado) {
					Console.WriteLine("Escribe las seis cartas en el orden en que salieron (p. ej. A B C D E F):");
					Juego.Elige(Console.ReadLine());
				}
				preguntado = botones;
			}
			while (Anfitrion.EscenaAbierta == "GameOver") {
				Console.WriteLine("Escribe replay para jugar otra vez, rate para valorar el juego; otra cosa sale.");
				string orden = Console.ReadLine();
				if (orden == "rate")
					Juego.Valorar.RateGame();
				else if (orden == "replay") {
					Juego.Botones.Replay();
					break;
				}
				else
					return;
			}
		}
	}
}
