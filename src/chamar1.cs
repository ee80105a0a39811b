using UnityEngine;

public class chamar1 : MonoBehaviour {
/// <summary>
/// Bound to a UI button; loads the scene named "Menu", which must be in the build settings.
/// </summary>
public void chamar_load(){
			Application.LoadLevel("Menu"); 
}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
