/*
 * On Awake, draws a value from 0 to 4 and turns on one meme option. Draws 1, 2 and 3 turn on their
 * own option, and 0 and 4 both turn on MemeOption3. Every case tags this object "meme".
 */
using UnityEngine;

public class RandomOptionSpawner : MonoBehaviour {
	public GameObject MemeOption1;
	public GameObject MemeOption2;
	public GameObject MemeOption3;
	public GameObject carne;
	public GameObject dinero;

	private int objetosAleatorios;

	public void Awake () {
		
		GeneraOpciones();


	}

	public void GeneraOpciones () {
	objetosAleatorios = Random.Range(0,5);	

		switch(objetosAleatorios){

			case 1:
			MemeOption1.SetActive(true);
			this.gameObject.tag = "meme";
			break;

			case 2:
			MemeOption2.SetActive(true);
			this.gameObject.tag = "meme";
			break;

			case 3:
			MemeOption3.SetActive(true);
			this.gameObject.tag = "meme";
			break;

			default:
			MemeOption3.SetActive(true);
			this.gameObject.tag = "meme";
			break;

		}

	}
}
