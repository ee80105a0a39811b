/*
 * Drives the green hit button: while a "verde" object overlaps, teste_verde is 2, and chamar
 * either registers a hit or costs 10 life. A hit sets the shared static pode to 2 for 0.3 s and
 * shows efeito, which Update hides once pode drops back. Life is saved to and reloaded from
 * PlayerPrefs "life".
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class butverde : MonoBehaviour {
	
	public int teste_verde;
	public static int pode;
	public int pode2;	
	public int test;	
	public AudioSource acert;
	public int life;
	public Animation HitAnimation;
	public GameObject efeito;
	
	
	void Start () {
		
	}


	void OnTriggerStay2D(Collider2D other)
	{
	 // Runs every physics step while overlapping; sound and animation start on the first step
	 // only. Any other tag clears the flag.
	 if (other.tag == "verde") {
	 		if (teste_verde != 2) {
			acert.GetComponent<AudioSource>().Play();	
			HitAnimation.GetComponent<Animation>().Play("b1");
		}
		teste_verde = 2;
	 }
	else{
		teste_verde = 0;	
	}
	}
	
		

	void OnTriggerExit2D(Collider2D other)
	{
	 if (other.tag == "verde") {
	   	teste_verde = 0;
	  	 
	 }
	}
	
	IEnumerator zerar()
	{
		yield return new WaitForSeconds(0.3f);
		
		pode = 0;
	}
	IEnumerator zerar2()
	{
		yield return new WaitForSeconds(1f);
		teste_verde = 0;
	}
	public void perder(){
		life -= 10;
				PlayerPrefs.SetInt("life", life);
	}
public void chamar(){
		if (teste_verde == 2)
		{
			pode = 2;
StopCoroutine("zerar");
StartCoroutine("zerar");
		// After 1 s the flag drops to 0; if the object still overlaps, the next OnTriggerStay2D
		// sets it again and replays sound and animation.
		StartCoroutine(zerar2());
			efeito.SetActive(true);
		}
		else{
			pode = 0;
			life -= 10;
				PlayerPrefs.SetInt("life", life);
		}
}

	
public void Disarm(){
		
        pode = 0;
}	
	void Update () {
		test = teste_verde;
		pode2 = pode;
	life = PlayerPrefs.GetInt("life");

	if (pode2 == 2)
	{
		

	}else{
		
	efeito.SetActive(false);
	 }
	}
}
