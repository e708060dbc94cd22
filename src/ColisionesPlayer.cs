/*
 * Reacts to anything entering this trigger. It spawns sparks that last two seconds, then matches
 * the other object's tag from b1 to b6. It sends Apaga with the same-numbered t string to the
 * matching ec object and Paso with that number to gameBrain.
 */
using UnityEngine;

[System.Serializable]
public class ColisionesPlayer : MonoBehaviour {

	public GameObject gameBrain;
	public GameObject chispas;
	private GameObject newChispas;
	public GameObject ec1;
	public GameObject ec2;
	public GameObject ec3;
	public GameObject ec4;
	public GameObject ec5;
	public GameObject ec6;

	public virtual void OnTriggerEnter(Collider colObj) {
		// Sparks appear for every trigger, even when the tag matches none of the cases below.
		newChispas = Instantiate(chispas, transform.position, Quaternion.identity) as GameObject;
		Destroy(newChispas , 2.0f);
		string collisionTag = colObj.gameObject.tag;
		// Example: tag b3 sends Apaga("t3") to ec3 and Paso(3) to gameBrain.
		if(collisionTag == "b1" ) {
						ec1.SendMessage("Apaga", "t1" );
						gameBrain.SendMessage("Paso", 1 );
		}
		if(collisionTag == "b2" ) {
						ec2.SendMessage("Apaga", "t2" );
						gameBrain.SendMessage("Paso", 2 );
		}
		if(collisionTag == "b3" ) {
						ec3.SendMessage("Apaga", "t3" );
						gameBrain.SendMessage("Paso", 3 );
		}
		if(collisionTag == "b4" ) {
						ec4.SendMessage("Apaga", "t4" );
						gameBrain.SendMessage("Paso", 4 );
		}
		if(collisionTag == "b5" ) {
						ec5.SendMessage("Apaga", "t5" );
						gameBrain.SendMessage("Paso", 5 );
		}
		if(collisionTag == "b6" ) {
						ec6.SendMessage("Apaga", "t6" );
						gameBrain.SendMessage("Paso", 6 );
		}
		
	}
}
