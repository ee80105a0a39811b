using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Amarelo button: same scheme as the green one, keyed on the "amarelo" tag.
/// </summary>
public class butamarelo : MonoBehaviour {
	
	public int teste_amarelo;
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
	 // Runs every physics step while overlapping; any other tag clears the flag.
	 if (other.tag == "amarelo") {
	 		if (teste_amarelo != 2) {
			acert.GetComponent<AudioSource>().Play();	
			HitAnimation.GetComponent<Animation>().Play("b1");
		}
		teste_amarelo = 2;
	 }
	else{
		teste_amarelo = 0;	
	}
	}

	void OnTriggerExit2D(Collider2D other)
	{
	 if (other.tag == "amarelo") {
	   	teste_amarelo = 0;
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
		teste_amarelo = 0;
	}
/// <summary>
/// Hit opens a 0.3 s window (pode = 2), shows the effect and clears the flag after 1 s; a miss
/// costs 10 life and saves it.
/// </summary>
public void chamar(){
		if (teste_amarelo == 2)
		{
			pode = 2;
			StopCoroutine("zerar");
			StartCoroutine("zerar");
			StartCoroutine(zerar2());
			efeito.SetActive(true);
		}
		else{
			pode = 0;
			life -= 10;
			PlayerPrefs.SetInt("life", life);
		}
}

	void Update () {
		test = teste_amarelo;
		pode2 = pode;
	life = PlayerPrefs.GetInt("life");

	// Effect stays visible only while the static window is open.
	if (pode2 != 2)
	{
	efeito.SetActive(false);
	 }
	}
}
