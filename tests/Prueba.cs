using System;
using UnityEngine;
using Xunit;

// El estado del motor es estático: las pruebas corren de una en una.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Cada prueba empieza con el motor vacío y sin preferencias guardadas.
public abstract class Prueba {
	protected const float Dt = 0.1f;

	protected Prueba() {
		Anfitrion.Reinicia();
	}

	// Registra la escena, la abre y corre un cuadro (Awake y Start).
	protected static void Abre(string nombre, Action disposicion) {
		Anfitrion.Escena(nombre, disposicion);
		Anfitrion.Abre(nombre);
		Anfitrion.Cuadro(Dt);
	}

	protected static void Cuadros(int n) {
		for (int i = 0; i < n; i++)
			Anfitrion.Cuadro(Dt);
	}
}
