/*
 * Moves the passe object downward each frame and scores trigger contacts, keeping life, score,
 * combo, especial and idle in PlayerPrefs and copying them into fields. Update reloads the copies,
 * takes speed from gerenciador_dance.veloz and copies butrosa.pode into race_amarelo. A "passou"
 * contact is a miss; a "brosa" contact while race_amarelo is 2 is a hit. Each change reads a key,
 * adjusts it and writes it back.
 */
using UnityEngine;
using System.Collections;

public class mov6 : MonoBehaviour {
	public float speed;
	public GameObject passe;
	public int modo;
	public int race_amarelo;
	public int score;
	public int combo;
	public float especial;
	public int life;
	public AudioSource acert;
	public int idle;

	// Use this for initialization
	void Start () {
		speed = gerenciador_dance.veloz;
	}
	
	/// <summary>
	/// Runs on the gerenciador_dance instance, so idle is cleared three seconds after a miss
	/// independently of this component.
	/// </summary>
	IEnumerator volt() {
		yield return new WaitForSeconds (3);
		idle = 0;
		PlayerPrefs.SetInt ("idle", idle);
	} 	
	
	void OnTriggerEnter2D (Collider2D other){
		
		if (other.tag == "passou") {
			
			Destroy (passe);
			combo = 0;
			PlayerPrefs.SetInt ("combo", combo);
			
			especial = PlayerPrefs.GetFloat("especial") + 1;
			PlayerPrefs.SetFloat ("especial", especial);
			
			// Each miss takes 80 life: 320 becomes 240.
			life = PlayerPrefs.GetInt("life") - 80;
			PlayerPrefs.SetInt("life", life);
			
			idle = 2;
			PlayerPrefs.SetInt ("idle", idle);
			
			FindObjectOfType<gerenciador_dance>().StartCoroutine(volt());
		}
		
		if (other.tag == "brosa" && race_amarelo == 2) {
			
			Destroy (passe);
			score = PlayerPrefs.GetInt("score") + 2;
			PlayerPrefs.SetInt ("score", score);
			
			especial = PlayerPrefs.GetFloat("especial") - 1;
			PlayerPrefs.SetFloat ("especial", especial);
			
			combo = PlayerPrefs.GetInt("combo") + 1;
			PlayerPrefs.SetInt ("combo", combo);			
			
			idle = 0;
			PlayerPrefs.SetInt ("idle", idle);

			acert.GetComponent<AudioSource>().Play();
		}		
	}
	
	void OnTriggerStay2D (Collider2D other){
		
		
		// The hit scoring repeats for as long as the contact lasts, with no idle reset and no
		// sound.
		if (other.tag == "brosa" && race_amarelo == 2) {
			
			Destroy (passe);
			score = PlayerPrefs.GetInt("score") + 2;
			PlayerPrefs.SetInt ("score", score);
			
			especial = PlayerPrefs.GetFloat("especial") - 1;
			PlayerPrefs.SetFloat ("especial", especial);

			combo = PlayerPrefs.GetInt("combo") + 1;
			PlayerPrefs.SetInt ("combo", combo);			
			
			
		}		
	}
	
	// Update is called once per frame
	void Update () {

		life = PlayerPrefs.GetInt ("life");
		speed = gerenciador_dance.veloz;
		combo = PlayerPrefs.GetInt ("combo");

		race_amarelo = butrosa.pode;

		especial = PlayerPrefs.GetFloat("especial");
		score = PlayerPrefs.GetInt ("score");

		// Falls at plain veloz units per second with no doubling, so veloz 2 gives 2 units each
		// second.
		passe.transform.position -= Vector3.up * speed * Time.deltaTime;
		
		
	}
}
