/*
 * Button handlers: three of them load a scene by name, replacing every open scene, and two open a
 * store page in the browser.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class ButtonEvents : MonoBehaviour {

	/// <summary>
	/// Same as Loading: both load the "Loading" scene.
	/// </summary>
	public virtual void Replay() {
		SceneManager.LoadScene("Loading", LoadSceneMode.Single);
	}

	public virtual void Free() {
		SceneManager.LoadScene("Free", LoadSceneMode.Single);
	}

	public virtual void MeltAway() {
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.TalbeNix.MeltAway");
	}

	public virtual void LIA() {
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.TalbeNix.LastInAction");
	}

	public virtual void Loading() {
		SceneManager.LoadScene( "Loading", LoadSceneMode.Single);
	}
}
