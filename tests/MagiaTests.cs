/*
 * Builds a scene with a camera at z = -10 and two clickable objects at x = -3 and x = 3, each with
 * a radius-1 collider. The tests check that RaycastPajarraco moves the MagiaRayo object onto the
 * object hit by a left click and records that object's name.
 */
using UnityEngine;
using Xunit;

// La escena de magia: la cámara principal, MagiaRayo y dos objetos que se pueden elegir con un clic.
public class MagiaTests : Prueba {
	private GameObject magia, izquierdo, derecho;
	private RaycastPajarraco rayo;

	public MagiaTests() {
		Abre("Magia", () => {
			GameObject camara = new GameObject("camara") { tag = "MainCamera" };
			camara.AddComponent<Camera>();
			camara.transform.position = new Vector3(0, 0, -10);
			(magia = new GameObject("MagiaRayo")).AddComponent<MagiaRayo>();
			izquierdo = Pajarraco("izquierdo", -3);
			derecho = Pajarraco("derecho", 3);
			rayo = new GameObject("clics").AddComponent<RaycastPajarraco>();
			rayo.MagiaRayo = magia;
		});
	}

	private static GameObject Pajarraco(string nombre, float x) {
		GameObject pajarraco = new GameObject(nombre);
		pajarraco.transform.position = new Vector3(x, 0, 0);
		pajarraco.AddComponent<Collider>().radio = 1;
		pajarraco.AddComponent<Animator>();
		pajarraco.AddComponent<AnimacionPajarraco>();
		return pajarraco;
	}

	[Fact]
	public void UnClicSobreUnObjetoLlevaLaMagiaAEsteYLoHaceBailar() {
		// The point (3.5, 0.5) lies within radius 1 of the object at x = 3, so that object is hit.
		Anfitrion.Clic(0, new Vector3(3.5f, 0.5f, 0));
		Cuadros(1);
		Assert.Equal(3f, magia.transform.position.x);
		Assert.Equal("derecho", rayo.nombre);
		Assert.Equal(new[] { "derecho: Animator.Play(Baila)" }, Anfitrion.Registro.FindAll(l => l.Contains("Baila")));
	}

	[Fact]
	public void UnClicEnElVacioONingunClicNoHacenNada() {
		Cuadros(1);
		Anfitrion.Clic(0, new Vector3(0, 0, 0));
		Cuadros(1);
		// A right click (button 1) on an object is ignored, just like the left click at the
		// origin, which is three units from each object.
		Anfitrion.Clic(1, new Vector3(3, 0, 0));
		Cuadros(1);
		Assert.Equal(0f, magia.transform.position.x);
		Assert.Null(rayo.nombre);
		Assert.Single(Anfitrion.Registro);
	}
}
