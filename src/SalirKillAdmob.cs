using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Component with no behaviour of its own.
/// </summary>
[System.Serializable]
public class SalirKillAdmob : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
