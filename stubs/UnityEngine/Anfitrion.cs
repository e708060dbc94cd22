// Sustituto del motor Unity, que no corre aquí: la parte del anfitrión. Lleva la escena abierta, corre
// los cuadros (Awake, Start, Update, rutinas, destrucciones, cambio de escena) y entrega los mensajes.
// Sólo lo llaman example/ y tests/, nunca src/.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine {

	public static class Anfitrion {
		private class Rutina {
			public MonoBehaviour duenio;
			public IEnumerator pasos;
			public double hora;
			public int cuadro;
		}

		// Tolerancia para sumas de pasos de tiempo en coma flotante.
		private const double Margen = 1e-4;

		private static readonly List<GameObject> escena = new List<GameObject>();
		private static readonly Dictionary<string, Action> escenas = new Dictionary<string, Action>();
		private static readonly List<Rutina> rutinas = new List<Rutina>();
		private static readonly List<(Object obj, double hora)> destrucciones = new List<(Object, double)>();
		private static double tiempo;
		private static int cuadros;
		private static string pedida;
		private static bool disponiendo;

		// Cada línea que el motor mostraría o haría sonar.
		public static readonly List<string> Registro = new List<string>();
		public static string EscenaAbierta { get; private set; }
		public static IReadOnlyList<GameObject> Objetos => escena;

		/* ---------------- Lo que llama el anfitrión ---------------- */

		// Registra el código que dispone la escena de ese nombre.
		public static void Escena(string nombre, Action disposicion) {
			escenas[nombre] = disposicion;
		}

		// Quita todos los objetos de la escena abierta y dispone la nombrada; Awake corre al acabar.
		public static void Abre(string nombre) {
			Vacia();
			EscenaAbierta = nombre;
			Dice("SceneManager.LoadScene(" + nombre + ")");
			if (escenas.TryGetValue(nombre, out Action disposicion)) {
				disponiendo = true;
				try { disposicion(); } finally { disponiendo = false; }
				foreach (GameObject go in escena.ToList())
					Despierta(go);
			}
		}

		// Un objeto fuera de la escena: no recibe cuadros; Instantiate mete sus copias en la escena.
		public static GameObject Prefab(string nombre) {
			GameObject go = new GameObject(nombre);
			Saca(go);
			return go;
		}

		// Entrada de este cuadro; se borra al acabarlo.
		public static void Pulsa(string tecla) { Input.pulsadas.Add(tecla); }
		public static void Suelta(string tecla) { Input.sueltas.Add(tecla); }
		public static void Toca(params Touch[] toques) { Input.touches = toques; }

		public static void Clic(int boton, Vector3 posicion) {
			Input.botones.Add(boton);
			Input.mousePosition = posicion;
		}

		// Un cuadro con ese paso de tiempo.
		public static void Cuadro(float dt) {
			cuadros++;
			tiempo += dt;
			Time.deltaTime = dt;
			Time.time = (float)tiempo;
			List<MonoBehaviour> vivos = escena.Where(go => go.activoEnJerarquia).SelectMany(go => go.componentes.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour mb in vivos)
				if (!mb.iniciado && Vivo(mb)) {
					mb.iniciado = true;
					Llama(mb, "Start", null);
				}
			foreach (MonoBehaviour mb in vivos)
				if (mb.iniciado && Vivo(mb))
					Llama(mb, "Update", null);
			foreach (Rutina r in rutinas.ToList())
				if (r.cuadro < cuadros && r.hora <= tiempo + Margen && rutinas.Contains(r))
					Avanza(r);
			foreach (var d in destrucciones.ToList())
				if (d.hora <= tiempo + Margen) {
					destrucciones.Remove(d);
					Quita(d.obj);
				}
			if (pedida != null) {
				string nombre = pedida;
				pedida = null;
				Abre(nombre);
			}
			LimpiaEntrada();
		}

		// Todo a cero, con las preferencias borradas: para las pruebas.
		public static void Reinicia() {
			Vacia();
			escenas.Clear();
			Registro.Clear();
			tiempo = 0;
			cuadros = 0;
			pedida = null;
			EscenaAbierta = null;
			LimpiaEntrada();
			PlayerPrefs.Borra();
		}

		/* ---------------- Lo que usa el propio sustituto ---------------- */

		internal static void Dice(string linea) {
			Registro.Add(linea);
			Console.WriteLine(linea);
		}

		internal static void Nace(GameObject go) {
			go.enEscena = true;
			escena.Add(go);
		}

		internal static void Saca(GameObject go) {
			go.enEscena = false;
			escena.Remove(go);
			foreach (Transform hijo in go.transform.hijos)
				Saca(hijo.gameObject);
		}

		// Awake de los componentes que aún no lo tuvieron, si el objeto está activo en la escena.
		internal static void Despierta(GameObject go) {
			if (disponiendo || !go.enEscena || !go.activoEnJerarquia)
				return;
			foreach (MonoBehaviour mb in go.componentes.OfType<MonoBehaviour>().ToList())
				if (!mb.despierto) {
					mb.despierto = true;
					Llama(mb, "Awake", null);
				}
			foreach (Transform hijo in go.transform.hijos.ToList())
				Despierta(hijo.gameObject);
		}

		// Llama al método en cada MonoBehaviour de un objeto activo; si nadie lo tiene, lo dice.
		internal static void Mensaje(GameObject go, string metodo, object valor) {
			if (!go.activoEnJerarquia)
				return;
			bool recibido = false;
			foreach (MonoBehaviour mb in go.componentes.OfType<MonoBehaviour>().ToList())
				recibido |= Llama(mb, metodo, valor);
			if (!recibido)
				Dice(go.name + ": SendMessage " + metodo + " has no receiver!");
		}

		internal static void Empieza(MonoBehaviour duenio, IEnumerator pasos) {
			Rutina r = new Rutina { duenio = duenio, pasos = pasos };
			rutinas.Add(r);
			Avanza(r);
		}

		internal static void Destruye(Object obj, float t) {
			destrucciones.Add((obj, tiempo + t));
		}

		internal static void Pide(string nombre) {
			pedida = nombre;
		}

		// Quaternion sólo tiene la rotación nula: la copia queda sin girar.
		internal static GameObject Clona(GameObject original, Vector3 posicion) {
			Dictionary<object, object> copias = new Dictionary<object, object>();
			Vector3 o = original.transform.position;
			GameObject copia = Copia(original, new Vector3(posicion.x - o.x, posicion.y - o.y, posicion.z - o.z), copias);
			copia.transform.eulerAngles = new Vector3(0, 0, 0);
			foreach (var par in copias)
				if (par.Key is Component c && !(c is Transform))
					CopiaCampos(c, (Component)par.Value, copias);
			Despierta(copia);
			return copia;
		}

		/* ---------------- Detalles ---------------- */

		private static bool Vivo(MonoBehaviour mb) {
			return mb.gameObject.enEscena && mb.gameObject.activoEnJerarquia && mb.gameObject.componentes.Contains(mb);
		}

		// El método de ese nombre con cero o un parámetro, en la clase o sus bases; el de cero ignora el valor.
		private static bool Llama(MonoBehaviour mb, string metodo, object valor) {
			for (Type t = mb.GetType(); t != typeof(MonoBehaviour); t = t.BaseType) {
				MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == metodo && x.GetParameters().Length <= 1);
				if (m == null)
					continue;
				try {
					m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { valor });
				}
				catch (TargetInvocationException e) {
					ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				}
				return true;
			}
			return false;
		}

		// Sigue la rutina hasta su próximo yield; WaitForSeconds la duerme ese tiempo de juego, lo demás un cuadro.
		private static void Avanza(Rutina r) {
			if (!r.pasos.MoveNext()) {
				rutinas.Remove(r);
				return;
			}
			r.cuadro = cuadros;
			r.hora = tiempo + (r.pasos.Current is WaitForSeconds espera ? espera.segundos : 0);
		}

		private static void Quita(Object obj) {
			if (obj is GameObject go) {
				go.transform.parent = null;
				Saca(go);
			}
			else if (obj is Component c)
				c.gameObject.componentes.Remove(c);
			rutinas.RemoveAll(r => !r.duenio.gameObject.enEscena || !r.duenio.gameObject.componentes.Contains(r.duenio));
		}

		private static void LimpiaEntrada() {
			Input.pulsadas.Clear();
			Input.sueltas.Clear();
			Input.botones.Clear();
			Input.touches = new Touch[0];
		}

		private static void Vacia() {
			foreach (GameObject go in escena.ToList())
				Saca(go);
			rutinas.Clear();
			destrucciones.Clear();
		}

		private static GameObject Copia(GameObject original, Vector3 corrimiento, Dictionary<object, object> copias) {
			GameObject copia = new GameObject(original.name) { tag = original.tag, activo = original.activo };
			copias[original] = copia;
			copias[original.transform] = copia.transform;
			copia.transform.position = original.transform.position + corrimiento;
			copia.transform.eulerAngles = original.transform.eulerAngles;
			foreach (Component c in original.componentes.Where(c => !(c is Transform))) {
				Component nuevo = (Component)Activator.CreateInstance(c.GetType());
				nuevo.gameObject = copia;
				copia.componentes.Add(nuevo);
				copias[c] = nuevo;
			}
			foreach (Transform hijo in original.transform.hijos)
				Copia(hijo.gameObject, corrimiento, copias).transform.parent = copia.transform;
			return copia;
		}

		// Todos los campos del componente; los que apuntan dentro de lo copiado pasan a la copia.
		private static void CopiaCampos(Component de, Component a, Dictionary<object, object> copias) {
			for (Type t = de.GetType(); t != typeof(Component) && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object valor = f.GetValue(de);
					if (valor is Array lista)
						valor = lista.Clone();
					else if (valor != null && copias.TryGetValue(valor, out object copia))
						valor = copia;
					f.SetValue(a, valor);
				}
		}
	}
}
