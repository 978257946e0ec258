using UnityEngine;

/// <summary>
/// Component has no behaviour of its own; its Start and Update are empty.
/// </summary>
public class Bot_Class : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
