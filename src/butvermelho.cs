/*
 * Red hit button: overlap with a "vermelho" object sets teste_vermelho, and chamar either scores a
 * hit (static pode set to 2 for 0.3 s, efeito shown) or deducts 10 life. Update hides efeito
 * whenever pode is not 2 and reloads life from PlayerPrefs each frame.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class butvermelho : MonoBehaviour {

	public int teste_vermelho;
	/// <summary>
	/// Static: one hit signal shared by every butvermelho instance.
	/// </summary>
	public static int pode;
	public int pode2;
	public int test;
	public AudioSource acert;
	public Animation HitAnimation;
	public int life;
	public GameObject efeito;

	// Use this for initialization
	void Start () {

	}

	void OnTriggerStay2D(Collider2D other)
	{
	 if (other.tag == "vermelho") {
	   	if (teste_vermelho != 2) {
	  	acert.GetComponent<AudioSource>().Play();
		HitAnimation.GetComponent<Animation>().Play("b1");
		}
		teste_vermelho = 2;
		}
		else{
			teste_vermelho = 0;
		}
	  }
	
	void OnTriggerExit2D(Collider2D other)
	{
	 if (other.tag == "vermelho") {
	   	teste_vermelho = 0;
	 } 
}
public void chamar(){
		if (teste_vermelho == 2)
		{
			
			
			pode = 2;
			efeito.SetActive(true);
			StopCoroutine("zerar");
			StartCoroutine("zerar");
			StartCoroutine(zerar2());
		}
		else{
			// Example: with 50 stored under "life", a miss saves 40, which each button script
			// reads back on its next Update.
			life -= 10;
				PlayerPrefs.SetInt("life", life);
			
			pode = 0;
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
		teste_vermelho = 0;
	}
public void Disarm(){
        pode = 0;
}
public void perder()
	{
		life -= 10;
		PlayerPrefs.SetInt("life", life);
	}	
	void Update () {
		test = teste_vermelho;
		pode2 = pode;
	life = PlayerPrefs.GetInt("life");

	if (pode2 == 2)
	{
		

	}
	else{
	efeito.SetActive(false);
	 }
	}
}
