/*
 * Switches between three lights. Each PrendeLight method sets its own light to intensity 11 and
 * the other two to 0, and Start turns all three off.
 */
using UnityEngine;

[System.Serializable]
public class Control3Luces : MonoBehaviour {

	public Light light1;
	public Light light2;
	public Light light3;
	public Light lightFogata;
	public Light lightVentana;

	/// <summary>
	/// Only this method also turns off the fogata and ventana lights. PrendeLight2 and PrendeLight3
	/// leave those two as they are.
	/// </summary>
	public virtual void PrendeLight1() {
		light1.intensity = 11f;
		light2.intensity = 0f;
		light3.intensity = 0f;
		lightFogata.intensity = 0f;
		lightVentana.intensity = 0f;
	}

	public virtual void PrendeLight2() {
		light2.intensity = 11f;
		light1.intensity = 0f;
		light3.intensity = 0f;
	}

	public virtual void PrendeLight3() {
		light3.intensity = 11f;
		light2.intensity = 0f;
		light1.intensity = 0f;
	}

	public virtual void Start() {
		//Apaga todas las luces...
		light1.intensity = 0f;
		light2.intensity = 0f;
		light3.intensity = 0f;
	}
}
