using UnityEngine;
using UnityEngine.UI;

public class ger_over : MonoBehaviour {

	public int highscore;
	public int score;
	public int popularidade;
	public Text	pop;
	public Text	high;
	public Text	ScoreText;
	public int music;
	
	// Use this for initialization
	void Start () {
	
	}
	
	public void gameplay () {		
			Application.LoadLevel ("gameplay");		
	}

	public void Menu () {
		Application.LoadLevel ("Menu");
	}
	
	// Update is called once per frame
	void Update () {

		// PlayerPrefs.GetInt returns 0 for a missing key, so an empty save shows all zeros.
		// Reading every frame picks up changes made elsewhere.
		score = PlayerPrefs.GetInt("score");
		// The round stores the best score per difficulty and song, e.g. "high_med3".
		music = PlayerPrefs.GetInt("music");
		highscore = PlayerPrefs.GetInt(new string[] { "", "high_ama", "high_med", "high_exp" }[PlayerPrefs.GetInt("dificuldade")] + music);
	    // The popularity value is stored under the "life" key.
	    popularidade = PlayerPrefs.GetInt("life");	
		
		ScoreText.text = score.ToString();
		high.text = highscore.ToString();
		pop.text = popularidade.ToString();


	}
}
