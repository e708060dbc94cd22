/*
 * Pages through a comic. Next and Back step the page number, play the page sound, and load the
 * sprite named "bio" plus that number from Resources into the page image.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[System.Serializable]
public class BotonesComic : MonoBehaviour {

	public Image pageImage;			//Imagen de las paginas
	public AudioClip pageSound;		

	private int pageNumber;			//Numero de la pagina actual

	public virtual void Next() {
		// The page starts at 0. At 12, Next moves to 13 and loads bio13, and after that it does
		// nothing.
		if(pageNumber <= 12) {
			pageNumber++;
			GetComponent<AudioSource>().PlayOneShot(pageSound);
			pageImage.sprite = Resources.Load("bio" + pageNumber, typeof(Sprite)) as Sprite;
		}
	}

	public virtual void Back() {
		// At 0, Back does nothing.
		if(pageNumber >= 1) {
			pageNumber--;
			GetComponent<AudioSource>().PlayOneShot(pageSound);
			pageImage.sprite = Resources.Load("bio" + pageNumber, typeof(Sprite)) as Sprite;
		}
	}
}
