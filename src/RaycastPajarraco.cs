/*
 * On each left-button press, casts a ray from the main camera through the cursor for up to 1000
 * units. It stores the name of the hit object, sends that object to MagiaRayo as Elegido and sends
 * Baila to it.
 */
using UnityEngine;

public class RaycastPajarraco : MonoBehaviour {
	public string nombre;
	private GameObject elegido;
	public GameObject seleccionado;
	public GameObject MagiaRayo;

	public void Update () {

			if(Input.GetMouseButtonDown(0)){
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			
				if(Physics.Raycast(ray, out hit, 1000)){
				elegido = hit.transform.gameObject;
				nombre = elegido.transform.name;
				MagiaRayo.SendMessage("Elegido", elegido);//Envía el gameobject que será alumbrado con la magia a MagiaRayo
				elegido.SendMessage("Baila");
				
			}
		}

	}
}
