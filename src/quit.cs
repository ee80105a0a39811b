using UnityEngine;

/// <summary>
/// On Android, holding the back key quits; other platforms ignore it.
/// </summary>
public class quit : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Application.platform == RuntimePlatform.Android){
			if (Input.GetKey(KeyCode.Escape)){
				Application.Quit();
			}
		}
	}
}
