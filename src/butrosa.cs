/*
 * Tracks a pink hit zone: entering with a "rosa" tagged object sets a flag, and chamar turns it
 * into a static hit signal that zerar clears after 0.3 s. Life is kept in PlayerPrefs "life" and
 * reloaded each Update.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class butrosa : MonoBehaviour {
	
	public int life;
	public int teste_vermelho;
	public static int pode;
	public int pode2;	
	public int test;	
	public AudioSource acert;
	public Animation HitAnimation;
	
	
	void Start () {
		
	}


	void OnTriggerStay2D(Collider2D other)
	{
	}
void OnTriggerEnter2D(Collider2D other)
	{
	 // As with the other buttons, sound and animation fire once on entry, not every physics step
	 // while overlapping.
	 if (other.tag == "rosa") {
	   	teste_vermelho = 2;
	  	acert.GetComponent<AudioSource>().Play();
		HitAnimation.GetComponent<Animation>().Play("b1");
	 } 
	}
	void OnTriggerExit2D(Collider2D other)
	{
	 if (other.tag == "rosa") {
	   	teste_vermelho = 0;
	  
	 } 
}

	public void perder()
	{
		life -= 10;
		PlayerPrefs.SetInt("life", life);
	}
	
	IEnumerator zerar()
	{
		yield return new WaitForSeconds(0.3f);

		pode = 0;
	}
public void chamar(){
		if (teste_vermelho == 2)
		{
			pode = 2;
			// Stopping by name, then starting by name, restarts the 0.3 s window on each hit.
			StopCoroutine("zerar");
			StartCoroutine("zerar");
		}
}
public void Disarm(){
        pode = 0;
}	
	void Update () {
		test = teste_vermelho;
		pode2 = pode;
		life = PlayerPrefs.GetInt("life");
	}
}
