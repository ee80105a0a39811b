using UnityEngine;

public class gameover : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// On Android the back key maps to Escape; GetKey repeats while held, so the load may be
		// requested more than once.
		if(Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape)){
			Application.LoadLevel("Menu"); //BACK BUTTON CODE
		}
	}
}
