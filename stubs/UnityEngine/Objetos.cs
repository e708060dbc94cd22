// Sustituto del motor Unity, que no corre aquí: no es el motor, sólo los tipos y miembros que los
// scripts de src/ llaman (shared/unity-surface.md), con el comportamiento del motor del que dependen.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }

		// Copia el objeto con sus hijos, su etiqueta y los campos de sus componentes; la copia entra en la escena.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			return Anfitrion.Clona((GameObject)original, position);
		}

		// Se quita al final del cuadro.
		public static void Destroy(Object obj) {
			Anfitrion.Destruye(obj, 0f);
		}

		// Se quita pasados t segundos de tiempo de juego.
		public static void Destroy(Object obj, float t) {
			Anfitrion.Destruye(obj, t);
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> componentes = new List<Component>();
		internal bool activo = true;
		internal bool enEscena;

		public GameObject(string name) {
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			componentes.Add(transform);
			Anfitrion.Nace(this);
		}

		public Transform transform { get; }
		public string tag { get; set; } = "Untagged";
		public GameObject gameObject => this;
		public bool activeSelf => activo;

		// Activo él y todos sus padres.
		internal bool activoEnJerarquia => activo && (transform.parent == null || transform.parent.gameObject.activoEnJerarquia);

		public void SetActive(bool value) {
			activo = value;
			if (value)
				Anfitrion.Despierta(this);
		}

		// Lo usa el anfitrión al disponer la escena; Awake corre si el objeto está activo en la escena.
		public T AddComponent<T>() where T : Component, new() {
			T componente = new T();
			componente.gameObject = this;
			componentes.Add(componente);
			Anfitrion.Despierta(this);
			return componente;
		}

		public T GetComponent<T>() where T : class {
			foreach (Component c in componentes)
				if (c is T t)
					return t;
			return null;
		}

		public Component GetComponent(string type) {
			return componentes.Find(c => c.GetType().Name == type);
		}

		public void SendMessage(string methodName) {
			Anfitrion.Mensaje(this, methodName, null);
		}

		public void SendMessage(string methodName, object value) {
			Anfitrion.Mensaje(this, methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T>() where T : class {
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(string type) {
			return gameObject.GetComponent(type);
		}

		public void SendMessage(string methodName) {
			gameObject.SendMessage(methodName);
		}

		public void SendMessage(string methodName, object value) {
			gameObject.SendMessage(methodName, value);
		}
	}

	// Awake, Start, Update y OnTriggerEnter se buscan por nombre, públicos o no.
	public class MonoBehaviour : Component {
		internal bool despierto;
		internal bool iniciado;

		// Corre la rutina en el acto hasta su primer yield.
		public void StartCoroutine(IEnumerator routine) {
			Anfitrion.Empieza(this, routine);
		}
	}

	// Posición y ángulos en el mundo; el padre no los mueve.
	public class Transform : Component {
		private Transform padre;
		private Vector3 angulos;
		internal readonly List<Transform> hijos = new List<Transform>();

		public Vector3 position { get; set; }

		// Como en el motor, los ángulos se leen entre 0 y 360.
		public Vector3 eulerAngles {
			get => angulos;
			set => angulos = new Vector3(Grados(value.x), Grados(value.y), Grados(value.z));
		}

		public Transform parent {
			get => padre;
			set {
				padre?.hijos.Remove(this);
				padre = value;
				value?.hijos.Add(this);
				// Colgado de un prefab, sale de la escena con él.
				if (value != null && !value.gameObject.enEscena)
					Anfitrion.Saca(gameObject);
			}
		}

		public void Translate(float x, float y, float z) {
			position += new Vector3(x, y, z);
		}

		private static float Grados(float g) {
			return (g % 360f + 360f) % 360f;
		}
	}

	// Esfera centrada en su objeto.
	public class Collider : Component {
		// Lo fija el anfitrión.
		public float radio = 0.5f;
	}
}
