/*
 * Detects when an object tagged "laranja" is inside this 2D trigger, playing a sound and the "b1"
 * animation on entry. While it overlaps, chamar raises a shared flag that zerar clears after 0.3
 * seconds. Update reloads life and the "btn" value from PlayerPrefs each frame, and perder saves
 * reduced life back.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class butlaranja : MonoBehaviour
{
    public int teste_vermelho;
    /// <summary>
    /// Static, so every instance shares it, and any instance's chamar, zerar or sair changes it for
    /// all.
    /// </summary>
    public static int pode;
    public int pode2;
    public int test;
    public AudioSource acert;
    public Animation toq;
    public int life;
    public static int block;
    public int block2;

    // Start is called before the first frame update
    void Start()
    {

    }

    private void OnTriggerStay2D(Collider2D other)
    {

    }

    private void OnTriggerEnter2D(Collider2D other)
    {   
        if(other.tag == "laranja"){

            teste_vermelho = 2;
            acert.GetComponent<AudioSource>().Play();
            toq.GetComponent<Animation>().Play("b1");
        }
    }

    IEnumerator zerar(){

        yield return new WaitForSeconds(0.3f);
        pode = 0;

    }


    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "laranja")
        {

            teste_vermelho = 0;
        }
    }

    public void chamar()
    {

        if (teste_vermelho == 2)
        {

            pode = 2;
            // Restarting by name extends the 0.3-second window on repeated calls instead of
            // letting an earlier timer clear it early.
            StopCoroutine("zerar");
            StartCoroutine("zerar");

        }
    }

    public void sair(){

        pode = 0;

    }


    public void perder(){
        // Life was just reloaded in Update, so a stored 50 becomes 40 and is written back.
        life -= 10;
        PlayerPrefs.SetInt("life", life);

    }

    // Update is called once per frame
    void Update()
    {
        test = teste_vermelho;
        pode2 = pode;
        block = PlayerPrefs.GetInt("btn");
        life = PlayerPrefs.GetInt("life");

    }
}
