// Sustituto del motor Unity, que no corre aquí: tiempo, entrada, componentes de pantalla y sonido,
// recursos, preferencias, escenas y el servicio de analítica. Lo que el motor mostraría o haría sonar se
// escribe como una línea (Anfitrion.Dice).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	// Lo que el anfitrión fija para este cuadro.
	public static class Input {
		internal static readonly HashSet<string> sueltas = new HashSet<string>();
		internal static readonly HashSet<string> pulsadas = new HashSet<string>();
		internal static readonly HashSet<int> botones = new HashSet<int>();

		public static Touch[] touches { get; internal set; } = new Touch[0];
		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKeyUp(string name) {
			return sueltas.Contains(name);
		}

		public static bool GetKeyDown(string name) {
			return pulsadas.Contains(name);
		}

		public static bool GetMouseButtonDown(int button) {
			return botones.Contains(button);
		}
	}

	public struct Touch {
		public TouchPhase phase { get; set; }
		public Vector2 position { get; set; }
	}

	public enum TouchPhase { Began, Moved, Ended }

	public class Animator : Component {
		public float speed { get; set; } = 1f;

		public void Play(string stateName) {
			Anfitrion.Dice(name + ": Animator.Play(" + stateName + ")");
		}
	}

	public class AudioSource : Component {
		public void PlayOneShot(AudioClip clip) {
			Anfitrion.Dice(name + ": AudioSource.PlayOneShot(" + clip?.name + ")");
		}
	}

	public class AudioClip : Object { }

	public class Light : Component {
		public float intensity { get; set; } = 1f;
	}

	public class SpriteRenderer : Component {
		public Sprite sprite { get; set; }
	}

	public class Sprite : Object { }

	public class Material : Object { }

	public static class Resources {
		private static readonly Dictionary<string, Object> cargados = new Dictionary<string, Object>();

		// Busca el archivo en la carpeta Resources junto al programa; null si no hay.
		public static Object Load(string path, Type systemTypeInstance) {
			if (!cargados.TryGetValue(path, out Object recurso)) {
				string carpeta = Path.Combine(AppContext.BaseDirectory, "Resources");
				if (Directory.Exists(carpeta) && Directory.GetFiles(carpeta, path + ".*").Length > 0) {
					recurso = (Object)Activator.CreateInstance(systemTypeInstance);
					recurso.name = path;
				}
				cargados[path] = recurso;
			}
			return recurso;
		}
	}

	// Se guardan en un archivo de la carpeta de trabajo, así que duran de una partida a otra.
	public static class PlayerPrefs {
		private const string Archivo = "PlayerPrefs.txt";
		private static Dictionary<string, int> valores;

		private static Dictionary<string, int> Valores => valores ??= File.Exists(Archivo)
			? File.ReadAllLines(Archivo).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
			: new Dictionary<string, int>();

		public static int GetInt(string key) {
			return Valores.TryGetValue(key, out int valor) ? valor : 0;
		}

		public static void SetInt(string key, int value) {
			Valores[key] = value;
			File.WriteAllLines(Archivo, Valores.Select(p => p.Key + "=" + p.Value));
		}

		internal static void Borra() {
			valores = new Dictionary<string, int>();
			File.Delete(Archivo);
		}
	}

	public static class Application {
		public static void OpenURL(string url) {
			Anfitrion.Dice("Application.OpenURL(" + url + ")");
		}

		public static void Quit() {
			Anfitrion.Dice("Application.Quit()");
		}
	}

	public class WaitForSeconds {
		internal readonly float segundos;

		public WaitForSeconds(float seconds) {
			segundos = seconds;
		}
	}
}

namespace UnityEngine.UI {
	public class Image : Component {
		public Sprite sprite { get; set; }
	}

	public class Text : Component {
		public string text { get; set; }
	}
}

namespace UnityEngine.SceneManagement {
	public enum LoadSceneMode { Single }

	// La escena cambia al final del cuadro.
	public static class SceneManager {
		public static void LoadScene(string sceneName) {
			LoadScene(sceneName, LoadSceneMode.Single);
		}

		public static void LoadScene(string sceneName, LoadSceneMode mode) {
			Anfitrion.Pide(sceneName);
		}
	}
}

namespace UnityEngine.Analytics {
	public enum AnalyticsResult { Ok }

	// El servicio de analítica no se reconstruye: se muestra el evento con sus valores y se contesta Ok.
	public static class Analytics {
		public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData) {
			Anfitrion.Dice("Analytics.CustomEvent(" + customEventName + ": " + string.Join(", ", eventData.Select(p => p.Key + "=" + p.Value)) + ")");
			return AnalyticsResult.Ok;
		}
	}
}
