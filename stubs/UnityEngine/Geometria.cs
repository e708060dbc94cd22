// Sustituto del motor Unity, que no corre aquí: vectores, azar y el rayo de la cámara, en su forma más
// llana (sin física más allá del raycast contra esferas).
using System;

namespace UnityEngine {

	public struct Vector2 {
		public float x;
		public float y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static float Distance(Vector3 a, Vector3 b) {
			float dx = a.x - b.x, dy = a.y - b.y, dz = a.z - b.z;
			return (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
		}

		// t se acota entre 0 y 1.
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
			t = Math.Clamp(t, 0f, 1f);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	// Sólo la rotación nula.
	public struct Quaternion {
		public static Quaternion identity => new Quaternion();
	}

	public static class Random {
		private static readonly System.Random azar = new System.Random();

		// El máximo queda fuera.
		public static int Range(int min, int max) {
			return min < max ? azar.Next(min, max) : min;
		}
	}

	public struct Ray {
		public Vector3 origin;
		public Vector3 direction;
	}

	public struct RaycastHit {
		public Transform transform { get; internal set; }
	}

	public static class Physics {
		// El colisionador activo más cercano cuya esfera corta el rayo dentro de la distancia.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit();
			float mejor = maxDistance;
			foreach (GameObject go in Anfitrion.Objetos) {
				Collider col = go.GetComponent<Collider>();
				if (col == null || !go.activoEnJerarquia)
					continue;
				Vector3 o = ray.origin, d = ray.direction, c = go.transform.position;
				float cx = c.x - o.x, cy = c.y - o.y, cz = c.z - o.z;
				float proyeccion = cx * d.x + cy * d.y + cz * d.z;
				float lejania = cx * cx + cy * cy + cz * cz - proyeccion * proyeccion;
				float r2 = col.radio * col.radio;
				if (lejania > r2)
					continue;
				float medio = (float)Math.Sqrt(r2 - lejania);
				float t = proyeccion - medio >= 0 ? proyeccion - medio : proyeccion + medio;
				if (t < 0 || t > mejor)
					continue;
				mejor = t;
				hitInfo.transform = go.transform;
			}
			return hitInfo.transform != null;
		}
	}

	public class Camera : Component {
		// La cámara de un objeto activo con la etiqueta "MainCamera".
		public static Camera main {
			get {
				foreach (GameObject go in Anfitrion.Objetos) {
					Camera camara = go.GetComponent<Camera>();
					if (go.tag == "MainCamera" && go.activoEnJerarquia && camara != null)
						return camara;
				}
				return null;
			}
		}

		// Sale de la cámara, corrida por la x e y del punto de pantalla, y mira hacia +z.
		public Ray ScreenPointToRay(Vector3 pos) {
			return new Ray { origin = transform.position + new Vector3(pos.x, pos.y, 0), direction = new Vector3(0, 0, 1) };
		}
	}
}
