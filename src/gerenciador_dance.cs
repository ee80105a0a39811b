/*
 * Runs one round of a dance game scene. Start reads the chosen music, difficulty and persona from
 * PlayerPrefs, spawns the music prefab, resets life, score, combo and the special meter, and
 * starts a chain of one-second countdown coroutines. That chain ends in dancar1, which runs one
 * dance step, waits speed_passe seconds and starts itself again. Each step saves records, moves
 * through speed stages, spawns a colored prefab and toggles spotlights. Update drives the clock,
 * glow effects, special meter, unlocks and the character animation. Several values go through
 * PlayerPrefs keys ("life", "score", "combo", "especial", "idle") and are read back every frame,
 * so any write to those keys feeds into this loop.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class gerenciador_dance : MonoBehaviour {

	/// <summary>
	/// verde, vermelho, azul and amarelo are templates cloned by dancar1 at the matching ref_*
	/// anchors. FlashLight1-4 are polled in Update to switch FlashGlow1-4 and brilhogeral. cont1-3
	/// and GoIndicator are the countdown markers, shown one at a time by the comecar chain.
	/// </summary>
	public GameObject luz,verde,vermelho,amarelo,azul,laranja,rosa,brilhogeral,FlashLight1,FlashLight2,FlashLight3,FlashLight4,FlashGlow1,FlashGlow2,FlashGlow3,FlashGlow4,cont1,cont2,cont3,GoIndicator;
	/// <summary>
	/// Copy of PlayerPrefs "idle", reread every frame; the value 2 makes the character play
	/// idle_dance whatever passes holds.
	/// </summary>
	public int rec_idle;
	/// <summary>
	/// Only their position and rotation are used, as spawn points for the prefabs of the same
	/// color.
	/// </summary>
	public GameObject ref_verd,ref_amar,ref_verm,ref_azul;
    /// <summary>
    /// Set every frame from life, with a maximum of 1000, which is the life value Start begins
    /// with.
    /// </summary>
    public Slider lifeok;
    /// <summary>
    /// Mirrors of PlayerPrefs keys "block1" to "block9", reloaded every frame; Update writes 2 into
    /// some of them near the end of the round when the unlock conditions hold.
    /// </summary>
    public int block1,block2,block3,block4,block5,block6,block7,block8,block9;
    /// <summary>
    /// dancar1 plays one of these when a stage starts, picked by the random value in audio1in.
    /// </summary>
    public AudioSource audio1,audio2,audio3,audio4,audio5,audio6,audio7,audio8,audio9;
    /// <summary>
    /// dificuldade is expected to be 1, 2 or 3. It picks the record key prefix ("_ama", "_med",
    /// "_exp") and the veloz table; any other value skips both.
    /// </summary>
    public int dificuldade,rec_especial,audio1in;
    /// <summary>
    /// Plays "time1" on every frame once the clock is in its last 20 seconds.
    /// </summary>
    public Animation fimtempo;
    /// <summary>
    /// music (1 to 10) picks the prefab loaded in Start and is appended to record keys; cores holds
    /// the random draw that picks the spawned color.
    /// </summary>
    public int combo,music,cores;
    /// <summary>
    /// Countdown clock. miliseconds drops by 100 per second, so each time it reaches 0 one second
    /// is taken off seconds.
    /// </summary>
    public float miliseconds,seconds,minutes;
    public Text min;
    /// <summary>
    /// speed_passe is the wait before each dancar1 step. Start never sets it, so the first step
    /// uses the value it already holds. especial is the special meter, kept in PlayerPrefs
    /// "especial".
    /// </summary>
    public float speed_passe,tempomusica,especial;
    public Text combotx,scoreTx;
    /// <summary>
    /// apcombo is shown while combo is 10 or more; canvas1 becomes the parent of every prefab
    /// spawned by dancar1.
    /// </summary>
    public GameObject apcombo,canvas1;
    /// <summary>
    /// highscore and highpop are reloaded each frame from the keys for the current difficulty and
    /// music; acelerator counts dance steps within a 120-step cycle.
    /// </summary>
    public int highscore,highpop,score,life,acelerator;
    /// <summary>
    /// Static, so one value is shared by every instance of the class. Start sets it to 350, and the
    /// stages in dancar1 overwrite it.
    /// </summary>
    public static float veloz;
    public AudioSource aplauso;
	/// <summary>
	/// At most one of these is on after a step: the one matching cores 1 to 4.
	/// </summary>
	public GameObject spotazul,spotvermelho,spotverde,spotamarelo;
    public int passagem_de_passes;
    public Animation char1, char2, char3;
	/// <summary>
	/// Shown at the 30, 60 and 90 step stages respectively; desligar hides all three 3 seconds
	/// later.
	/// </summary>
	public GameObject BeatMarker1,BeatMarker2,BeatMarker3;
    /// <summary>
    /// persona (1 to 3) picks which character is active and animated. passes picks the clip: 0
    /// idle, 1 idle_dance, 2 to 17 passe1 to passe16, 18 and up especial1 onward.
    /// </summary>
    public int persona,passes,passes2;
	/// <summary>
	/// Shown while a special is running, from the moment the meter empties until desligarmagia ends
	/// it 5 seconds later.
	/// </summary>
	public GameObject magic;

	/// <summary>
	/// Shows the especial meter, which Update rereads from PlayerPrefs each frame.
	/// </summary>
	public Slider mainSlider;


	/// <summary>
	/// Resets the round and writes the starting values into PlayerPrefs. Update reloads life,
	/// score, combo and especial from those keys every frame, so without these writes the values
	/// left over from an earlier round would come back on the first frame.
	/// </summary>
	void Start () {
        rec_especial = 0;
        // 40 is also the value Update resets the meter to when a special fires. Writing it here
        // keeps a leftover value of 1 or less from firing a special at once.
        especial = 40.0f;
        PlayerPrefs.SetFloat("especial",especial);

        dificuldade = PlayerPrefs.GetInt("dificuldade");

		// A music value outside 1 to 10 spawns no music prefab but still runs the round.
		music = PlayerPrefs.GetInt ("music");
		if (music == 1) {
			Instantiate (Resources.Load ("music/musica1")as GameObject);
		}
		if (music == 2) {
			Instantiate (Resources.Load ("music/musica2")as GameObject);
		}
		if (music == 3) {
			Instantiate (Resources.Load ("music/musica3")as GameObject);
		}
		if (music == 4) {
			Instantiate (Resources.Load ("music/musica4")as GameObject);
		}
		if (music == 5) {
			Instantiate (Resources.Load ("music/musica5")as GameObject);
		}
		if (music == 6) {
			Instantiate (Resources.Load ("music/musica6")as GameObject);
		}
		if (music == 7) {
			Instantiate (Resources.Load ("music/musica7")as GameObject);
		}
		if (music == 8) {
			Instantiate (Resources.Load ("music/musica8")as GameObject);
		}
		if (music == 9) {
			Instantiate (Resources.Load ("music/musica9")as GameObject);
		}
		if (music == 10) {
			Instantiate (Resources.Load ("music/musica10")as GameObject);
		}
		// The clock starts at 2:05. Because miliseconds starts at 0, the first frame already takes
		// a second off, showing 2 : 4.
		seconds = 5;
		minutes = 2;
     
        // Kept off during the countdown; comecar4 turns it on when dancing starts.
        luz.gameObject.SetActive(false);
		// Only the chosen character is active. Any persona other than 1 to 3 hides all three, and
		// Update then plays nothing.
		persona = PlayerPrefs.GetInt ("persona");
		if (persona == 1) {
			char1.GetComponent<Animation> ().Play ("idle");
			char1.gameObject.SetActive (true);
		} else {
			char1.gameObject.SetActive (false);
		}

		if (persona == 2) {
			char2.GetComponent<Animation> ().Play ("idle");
			char2.gameObject.SetActive (true);
		} else {
			char2.gameObject.SetActive (false);
		}
		if (persona == 3) {
			char3.GetComponent<Animation> ().Play ("idle");
			char3.gameObject.SetActive (true);
		} else {
			char3.gameObject.SetActive (false);
		}
		// 1000 matches the slider maximum that Update sets.
		life = 1000;
        PlayerPrefs.SetInt("life", life);
		// Speed used until the first stage at step 30 replaces it.
		veloz = 350;
		// The coroutine waits 1 second before doing anything, so the fields set below are already
		// in place when the countdown shows its first marker.
		StartCoroutine (comecar());
		acelerator = 0;
        score = 0;
        PlayerPrefs.SetInt("score", score);
        combo = 0;
        PlayerPrefs.SetInt("combo", combo);
        passagem_de_passes = 0;
        passes = 0; 
	}
	/// <summary>
	/// First link of the countdown. comecar, comecar1, comecar2 and comecar3 each wait 1 second and
	/// show cont1, cont2, cont3, then GoIndicator with applause. comecar4 clears them after one
	/// more second, so dancing starts about 5 seconds after Start.
	/// </summary>
	IEnumerator comecar(){
		yield return new WaitForSeconds (1f);
        audio1in = Random.Range(1, 8);
        cont1.gameObject.SetActive(true);
        cont2.gameObject.SetActive(false);
        cont3.gameObject.SetActive(false);
        GoIndicator.gameObject.SetActive(false);
		StartCoroutine (comecar1());
    }
    /// <summary>
    /// Hides the overall glow 0.6 seconds after it was last refreshed. Update starts it by name,
    /// because StopCoroutine with a string only stops coroutines that were started with that same
    /// string.
    /// </summary>
    IEnumerator deslig1()
    {
        yield return new WaitForSeconds(0.6f);
        brilhogeral.SetActive(false);
    }
    /// <summary>
    /// Public, so it can be called from outside the class. It loads the scene named "Menu", which
    /// has to be in the build settings for the load to work.
    /// </summary>
    public void sairok()
    {
        Application.LoadLevel("Menu");
    }
    IEnumerator comecar1()
	{
		yield return new WaitForSeconds (1f);
        cont2.gameObject.SetActive(true);
        cont1.gameObject.SetActive(false);
        cont3.gameObject.SetActive(false);
        GoIndicator.gameObject.SetActive(false);
		StartCoroutine (comecar2());
	}
	IEnumerator comecar2(){
		yield return new WaitForSeconds (1f);
        cont3.gameObject.SetActive(true);
        cont2.gameObject.SetActive(false);
        cont1.gameObject.SetActive(false);
        GoIndicator.gameObject.SetActive(false);
		StartCoroutine (comecar3());
	}
	IEnumerator comecar3(){
	yield return new WaitForSeconds (1f);
       
        cont3.gameObject.SetActive(false);
        cont2.gameObject.SetActive(false);
        cont1.gameObject.SetActive(false);
        GoIndicator.gameObject.SetActive(true);
        aplauso.GetComponent<AudioSource>().Play();
		StartCoroutine (comecar4());
	}
	/// <summary>
	/// Sets passes to 1 so Update switches the character from idle to idle_dance. It then starts
	/// the dancar1 loop and turns the light on.
	/// </summary>
	IEnumerator comecar4(){
		yield return new WaitForSeconds (1f);
		cont3.gameObject.SetActive (false);
		cont2.gameObject.SetActive (false);
		cont1.gameObject.SetActive (false);
		GoIndicator.gameObject.SetActive (false);
		passes = 1;
		StartCoroutine (dancar1 ());
		luz.gameObject.SetActive (true);
	}
	/// <summary>
	/// All three markers are hidden together, so whichever stage showed one, it stays visible for 3
	/// seconds.
	/// </summary>
	IEnumerator desligar(){
		yield return new WaitForSeconds (3f);	
		BeatMarker1.gameObject.SetActive (false);
		BeatMarker2.gameObject.SetActive (false);
		BeatMarker3.gameObject.SetActive (false);
	}


	/// <summary>
	/// Ends a special 5 seconds after Update fired it. It hides magic and puts the meter at 30,
	/// below the 40 Update set when the special fired. It also grants +50 life and +100 score,
	/// writing both to PlayerPrefs because Update overwrites the fields from those keys every
	/// frame.
	/// </summary>
	IEnumerator desligarmagia(){
		
		yield return new WaitForSeconds (5f);	
		rec_especial = 0;
		magic.gameObject.SetActive (false);
		especial = 30.0f;
		PlayerPrefs.SetFloat ("especial", especial);
		life += 50;
		PlayerPrefs.SetInt ("life", life);
		score += 100;
		PlayerPrefs.SetInt ("score", score);

	}




    /// <summary>
    /// One dance step. It waits speed_passe seconds, does its work and finally starts a new copy of
    /// itself, so a single chain keeps running for the rest of the scene.
    /// </summary>
    IEnumerator dancar1()
    {

        yield return new WaitForSeconds(speed_passe);
		// Stores the current life under a per-difficulty, per-music key on every step, higher or
		// not. For example, dificuldade 2 and music 3 write "pop_med3". Update reads it back as
		// highpop.
		if (dificuldade == 1) {
			PlayerPrefs.SetInt ("pop_ama" + music, life);
		}

		if (dificuldade == 2) {
			PlayerPrefs.SetInt ("pop_med" + music, life);
		}

		if (dificuldade == 3) {
			PlayerPrefs.SetInt ("pop_exp" + music, life);
		}



		// The score record is written only when the score beats highscore, which Update loads from
		// the same key.
		if (dificuldade == 1 && score>highscore) {
			PlayerPrefs.SetInt ("high_ama" + music, score);
		}

		if (dificuldade == 2 && score>highscore) {
			PlayerPrefs.SetInt ("high_med" + music, score);
		}

		if (dificuldade == 3 && score>highscore) {
			PlayerPrefs.SetInt ("high_exp" + music, score);
		}



		audio1in = Random.Range(1, 8);
        // Life is checked once per step here, not every frame.
        if (life <= 0)
        {
            Application.LoadLevel("gameover");
        }
        // acelerator drives the stages. Exact values 30, 60 and 90 trigger a stage, and each stage
        // then bumps the counter by one (31, 61, 91) so its block runs only once. At 120 the cycle
        // starts over from 0.
        acelerator++;
        // passagem_de_passes counts steps since the last move change. Each stage uses its own
        // threshold (20, 27, 29, 38), so moves change less often as the round goes on.
        passagem_de_passes++;
        if (acelerator < 20 && passagem_de_passes>=20)
        {
            passagem_de_passes = 0;
            // The integer Random.Range excludes its maximum, so the new move is 1 to 21.
            passes = Random.Range(1, 22);
        }
        // First stage: picks veloz from the music and difficulty table, usually a base plus the
        // music number. For example, music 5 on difficulty 2 gives 470 + 5 = 475. For music 7 to 9
        // on difficulty 2 it is a flat 400.
        if (acelerator == 30)
        {
            if (passagem_de_passes >= 27)
            {
                passagem_de_passes = 0;
                passes = Random.Range(1, 22);
            }
			if (music == 1) {
				if (dificuldade == 1) {
					veloz = 320f+music;
				}
				if (dificuldade == 2) {
					veloz = 450f+music;
				}
				if (dificuldade == 3) {
					veloz = 500+music;
				}
			}
			if (music == 2) {
				if (dificuldade == 1) {
					veloz = 320f+music;
				}
				if (dificuldade == 2) {
					veloz = 450f+music;
				}
				if (dificuldade == 3) {
					veloz = 500+music;
				}
			}
			if (music == 3) {
				if (dificuldade == 1) {
					veloz = 320f+music;
				}
				if (dificuldade == 2) {
					veloz = 450f+music;
				}
				if (dificuldade == 3) {
					veloz = 500+music;
				}
			}
			if (music == 4) {
				if (dificuldade == 1) {
					veloz = 320f+music;
				}
				if (dificuldade == 2) {
					veloz = 450f+music;
				}
				if (dificuldade == 3) {
					veloz = 500+music;
				}
			}
			if (music == 5) {
				if (dificuldade == 1) {
					veloz = 340f+music;
				}
				if (dificuldade == 2) {
					veloz = 470f+music;
				}
				if (dificuldade == 3) {
					veloz = 520+music;
				}
			}
			if (music == 6) {
				if (dificuldade == 1) {
					veloz = 340f+music;
				}
				if (dificuldade == 2) {
					veloz = 470f+music;
				}
				if (dificuldade == 3) {
					veloz = 520+music;
				}
			}
			if (music == 7) {
				if (dificuldade == 1) {
					veloz = 350f+music;
				}
				if (dificuldade == 2) {
					veloz = 400f;
				}
				if (dificuldade == 3) {
					veloz = 530+music;
				}
			}
			if (music == 8) {
				if (dificuldade == 1) {
					veloz = 350f+music;
				}
				if (dificuldade == 2) {
					veloz = 400f;
				}
				if (dificuldade == 3) {
					veloz = 530+music;
				}
			}
			if (music == 9) {
				if (dificuldade == 1) {
					veloz = 350f+music;
				}
				if (dificuldade == 2) {
					veloz = 400f;
				}
				if (dificuldade == 3) {
					veloz = 530+music;
				}
			}
			if (music == 10) {
				if (dificuldade == 1) {
					veloz = 350f+music;
				}
				if (dificuldade == 2) {
					veloz = 400f+music;
				}
				if (dificuldade == 3) {
					veloz = 530+music;
				}
			}


           
            // The float Random.Range includes both ends, so steps 31 to 59 wait 0.4 to 0.7
            // seconds. This one value holds until the next stage, because the draw at acelerator <
            // 30 no longer applies.
            speed_passe = Random.Range(0.4f, 0.7f);
			// Every change to life is written back to PlayerPrefs, since Update replaces the field
			// with the stored value each frame.
			life += 4;
			PlayerPrefs.SetInt ("life", life);
            acelerator = 31;
            BeatMarker1.gameObject.SetActive(true);
			StartCoroutine (desligar ());
			// The integer range gives 1 to 6, so one of audio1 to audio6 plays.
			audio1in = Random.Range(1, 7);
				if (audio1in == 1) {
					audio1.GetComponent<AudioSource> ().Play ();
				}
				if (audio1in == 2) {
					audio2.GetComponent<AudioSource> ().Play ();
				}
				if (audio1in == 3) {
					audio3.GetComponent<AudioSource> ().Play ();
				}
				if (audio1in == 4) {
					audio4.GetComponent<AudioSource> ().Play ();
				}
				if (audio1in == 5) {
					audio5.GetComponent<AudioSource> ().Play ();
				}
				if (audio1in == 6) {
					audio6.GetComponent<AudioSource> ().Play ();
				}
				if (audio1in == 7) {
					audio7.GetComponent<AudioSource> ().Play ();
				}

        }
        // Second stage, with faster steps and a new speed table. For example, music 6 on
        // difficulty 3 gives 580 + 6 = 586.
        if (acelerator == 60)
        {
            if (passagem_de_passes >= 29)
            {
                passagem_de_passes = 0;
                passes = Random.Range(1, 22);
            }
			// The range 1 to 9 gives 1 to 8, so at this stage any of audio1 to audio8 can play.
			audio1in = Random.Range(1, 9);
            
			if (music == 1) {
				if (dificuldade == 1) {
					veloz = 340f+music;
				}
				if (dificuldade == 2) {
					veloz = 420f+music;
				}
				if (dificuldade == 3) {
					veloz = 570+music;
				}
			}
			if (music == 2) {
				if (dificuldade == 1) {
					veloz = 340f+music;
				}
				if (dificuldade == 2) {
					veloz = 420f+music;
				}
				if (dificuldade == 3) {
					veloz = 570+music;
				}
			}
			if (music == 3) {
				if (dificuldade == 1) {
					veloz = 340f+music;
				}
				if (dificuldade == 2) {
					veloz = 420f+music;
				}
				if (dificuldade == 3) {
					veloz = 570+music;
				}
			}
			if (music == 4) {
				if (dificuldade == 1) {
					veloz = 340f+music;
				}
				if (dificuldade == 2) {
					veloz = 420f+music;
				}
				if (dificuldade == 3) {
					veloz = 570+music;
				}
			}
			if (music == 5) {
				if (dificuldade == 1) {
					veloz = 340f+music;
				}
				if (dificuldade == 2) {
					veloz = 420f+music;
				}
				if (dificuldade == 3) {
					veloz = 570+music;
				}
			}
			if (music == 6) {
				if (dificuldade == 1) {
					veloz = 350f+music;
				}
				if (dificuldade == 2) {
					veloz = 430f+music;
				}
				if (dificuldade == 3) {
					veloz = 580+music;
				}
			}
			if (music == 7) {
				if (dificuldade == 1) {
					veloz = 350f+music;
				}
				if (dificuldade == 2) {
					veloz = 430f+music;
				}
				if (dificuldade == 3) {
					veloz = 580+music;
				}
			}
			if (music == 8) {
				if (dificuldade == 1) {
					veloz = 350f+music;
				}
				if (dificuldade == 2) {
					veloz = 450f+music;
				}
				if (dificuldade == 3) {
					veloz = 500+music;
				}
			}
			if (music == 9) {
				if (dificuldade == 1) {
					veloz = 350f+music;
				}
				if (dificuldade == 2) {
					veloz = 450f+music;
				}
				if (dificuldade == 3) {
					veloz = 500+music;
				}
			}
			if (music == 10) {
				if (dificuldade == 1) {
					veloz = 300f+music;
				}
				if (dificuldade == 2) {
					veloz = 430f+music;
				}
				if (dificuldade == 3) {
					veloz = 560+music;
				}
			}
            // Steps 61 to 89 keep this single draw of 0.2 to 0.4 seconds.
            speed_passe = Random.Range(0.2f, 0.4f);
            life += 2;
			PlayerPrefs.SetInt ("life", life);
            acelerator = 61;
            BeatMarker2.gameObject.SetActive(true);
			StartCoroutine (desligar ());
			if(audio1in==1){
				audio1.GetComponent<AudioSource>().Play();
			}
			if(audio1in==2){
				audio2.GetComponent<AudioSource>().Play();
			}
			if(audio1in==3){
				audio3.GetComponent<AudioSource>().Play();
			}
			if(audio1in==4){
				audio4.GetComponent<AudioSource>().Play();
			}
			if(audio1in==5){
				audio5.GetComponent<AudioSource>().Play();
			}
			if(audio1in==6){
				audio6.GetComponent<AudioSource>().Play();
			}
			if(audio1in==7){
				audio7.GetComponent<AudioSource>().Play();
			}
			if(audio1in==8){
				audio8.GetComponent<AudioSource>().Play();
			}

        }
        // Third stage, with the shortest waits. For example, music 10 on difficulty 1 gives 470 +
        // 10 = 480.
        if (acelerator == 90)
        {
            if (passagem_de_passes >= 38)
            {
                passagem_de_passes = 0;
                passes = Random.Range(1, 22);
            }
			audio1in = Random.Range(1, 9);
		    
			if (music == 1) {
				if (dificuldade == 1) {
					veloz = 380f+music;
				}
				if (dificuldade == 2) {
					veloz = 460f+music;
				}
				if (dificuldade == 3) {
					veloz = 530+music;
				}
			}
			if (music == 2) {
				if (dificuldade == 1) {
					veloz = 380f+music;
				}
				if (dificuldade == 2) {
					veloz = 460f+music;
				}
				if (dificuldade == 3) {
					veloz = 530+music;
				}
			}
			if (music == 3) {
				if (dificuldade == 1) {
					veloz = 380f+music;
				}
				if (dificuldade == 2) {
					veloz = 460f+music;
				}
				if (dificuldade == 3) {
					veloz = 530+music;
				}
			}
			if (music == 4) {
				if (dificuldade == 1) {
					veloz = 380f+music;
				}
				if (dificuldade == 2) {
					veloz = 460f+music;
				}
				if (dificuldade == 3) {
					veloz = 530+music;
				}
			}
			if (music == 5) {
				if (dificuldade == 1) {
					veloz = 300f+music;
				}
				if (dificuldade == 2) {
					veloz = 400f+music;
				}
				if (dificuldade == 3) {
					veloz = 550+music;
				}
			}
			if (music == 6) {
				if (dificuldade == 1) {
					veloz = 400f+music;
				}
				if (dificuldade == 2) {
					veloz = 500f+music;
				}
				if (dificuldade == 3) {
					veloz = 650+music;
				}
			}
			if (music == 7) {
				if (dificuldade == 1) {
					veloz = 400f+music;
				}
				if (dificuldade == 2) {
					veloz = 500f+music;
				}
				if (dificuldade == 3) {
					veloz = 650+music;
				}
			}
			if (music == 8) {
				if (dificuldade == 1) {
					veloz = 400f+music;
				}
				if (dificuldade == 2) {
					veloz = 500f+music;
				}
				if (dificuldade == 3) {
					veloz = 650+music;
				}
			}
			if (music == 9) {
				if (dificuldade == 1) {
					veloz = 400f+music;
				}
				if (dificuldade == 2) {
					veloz = 500f+music;
				}
				if (dificuldade == 3) {
					veloz = 650+music;
				}
			}
			if (music == 10) {
				if (dificuldade == 1) {
					veloz = 470f+music;
				}
				if (dificuldade == 2) {
					veloz = 510f+music;
				}
				if (dificuldade == 3) {
					veloz = 650+music;
				}
			}
           
			// Steps 91 to 119 keep this single draw of 0.1 to 0.3 seconds.
			speed_passe = Random.Range(0.1f, 0.3f);
			life += 4;
			PlayerPrefs.SetInt ("life", life);
            acelerator = 91;
            BeatMarker3.gameObject.SetActive(true);
			StartCoroutine (desligar ());
			if(audio1in==1){
				audio1.GetComponent<AudioSource>().Play();
			}
			if(audio1in==2){
				audio2.GetComponent<AudioSource>().Play();
			}
			if(audio1in==3){
				audio3.GetComponent<AudioSource>().Play();
			}
			if(audio1in==4){
				audio4.GetComponent<AudioSource>().Play();
			}
			if(audio1in==5){
				audio5.GetComponent<AudioSource>().Play();
			}
			if(audio1in==6){
				audio6.GetComponent<AudioSource>().Play();
			}
			if(audio1in==7){
				audio7.GetComponent<AudioSource>().Play();
			}
			if(audio1in==8){
				audio8.GetComponent<AudioSource>().Play();
			}

        }
        // End of the cycle: speed drops to 320 and life gains 4 before the counter starts over
        // from step 0.
        if (acelerator == 120)
        {
            acelerator = 0;
            veloz = 320;
			life += 4;
			PlayerPrefs.SetInt ("life", life);
        }

        // Only in the first 30 steps of each cycle is the wait redrawn every step, between 0.4 and
        // 0.9 seconds.
        if (acelerator < 30)
        {
            speed_passe = Random.Range(0.4f, 0.9f);
        }
        // The integer range gives 0 to 11. 0 spawns nothing; 1, 5 and 9 spawn verde; 2, 6 and 10
        // vermelho; 3, 7 and 11 azul; 4 and 8 amarelo. Each clone is reparented to canvas1 and
        // keeps its world position.
        cores = Random.Range(0, 12);
        if (cores == 1)
        {
            GameObject cuboTemporario;
            cuboTemporario = Instantiate(verde, ref_verd.transform.position, ref_verd.transform.rotation) as GameObject;
            cuboTemporario.transform.parent = canvas1.transform;
        }
        if (cores == 2)
        {
            GameObject cuboTemporario;
            cuboTemporario = Instantiate(vermelho, ref_verm.transform.position, ref_verm.transform.rotation) as GameObject;
            cuboTemporario.transform.parent = canvas1.transform;
        }
        if (cores == 3)
        {
            GameObject cuboTemporario;
            cuboTemporario = Instantiate(azul, ref_azul.transform.position, ref_azul.transform.rotation) as GameObject;
            cuboTemporario.transform.parent = canvas1.transform;
        }
        if (cores == 4)
        {
            GameObject cuboTemporario;
            cuboTemporario = Instantiate(amarelo, ref_amar.transform.position, ref_amar.transform.rotation) as GameObject;
            cuboTemporario.transform.parent = canvas1.transform;
        }
        if (cores == 5)
        {
            GameObject cuboTemporario;
            cuboTemporario = Instantiate(verde, ref_verd.transform.position, ref_verd.transform.rotation) as GameObject;

            cuboTemporario.transform.parent = canvas1.transform;
        }
        if (cores == 6)
        {
            GameObject cuboTemporario;
            cuboTemporario = Instantiate(vermelho, ref_verm.transform.position, ref_verm.transform.rotation) as GameObject;

            cuboTemporario.transform.parent = canvas1.transform;
        }
        if (cores == 7)
        {
            GameObject cuboTemporario;
            cuboTemporario = Instantiate(azul, ref_azul.transform.position, ref_azul.transform.rotation) as GameObject;

            cuboTemporario.transform.parent = canvas1.transform;
        }
        if (cores == 8)
        {
            GameObject cuboTemporario;
            cuboTemporario = Instantiate(amarelo, ref_amar.transform.position, ref_amar.transform.rotation) as GameObject;

            cuboTemporario.transform.parent = canvas1.transform;
        }
        if (cores == 9)
        {
            GameObject cuboTemporario;
            cuboTemporario = Instantiate(verde, ref_verd.transform.position, ref_verd.transform.rotation) as GameObject;

            cuboTemporario.transform.parent = canvas1.transform;
        }
        if (cores == 10)
        {
            GameObject cuboTemporario;
            cuboTemporario = Instantiate(vermelho, ref_verm.transform.position, ref_verm.transform.rotation) as GameObject;

            cuboTemporario.transform.parent = canvas1.transform;
        }
        if (cores == 11)
        {
            GameObject cuboTemporario;
            cuboTemporario = Instantiate(azul, ref_azul.transform.position, ref_azul.transform.rotation) as GameObject;

            cuboTemporario.transform.parent = canvas1.transform;
        }
        if (cores == 12)
        {
            GameObject cuboTemporario;
            cuboTemporario = Instantiate(amarelo, ref_amar.transform.position, ref_amar.transform.rotation) as GameObject;
            cuboTemporario.transform.parent = canvas1.transform;
        }

        // Only the draws 1 to 4 light a spotlight, and every other spotlight goes off. Draws of 5
        // to 11 spawn a color with all four spots dark.
        if (cores == 1)
        {
            spotverde.gameObject.SetActive(true);
        }
        else
        {

            spotverde.gameObject.SetActive(false);
        }

        if (cores == 2)
        {
            spotvermelho.gameObject.SetActive(true);
        }
        else
        {

            spotvermelho.gameObject.SetActive(false);
        }

        if (cores == 3)
        {
            spotazul.gameObject.SetActive(true);
        }
        else
        {

            spotazul.gameObject.SetActive(false);
        }

        if (cores == 4)
        {
            spotamarelo.gameObject.SetActive(true);
        }
        else
        {

            spotamarelo.gameObject.SetActive(false);
        }

        StartCoroutine(dancar1());
    }
    
    // Update is called once per frame
    void Update()
	{
        // While any flash light is active, brilhogeral is turned on again and its one 0.6 s turn-off
        // coroutine starts over every frame, so the glow stays lit until 0.6 s after the flashes end.
        if (FlashLight1.gameObject.active)
        {
            // Each of the four flash lights lights its own glow; an inactive one turns its glow
            // off.
            FlashGlow1.SetActive(true);
            brilhogeral.SetActive(true);
            StopCoroutine("deslig1");
            StartCoroutine("deslig1");

        }
        else
        {

            FlashGlow1.SetActive(false);
        }

        if (FlashLight2.gameObject.active)
        {
            brilhogeral.SetActive(true);
            FlashGlow2.SetActive(true);
            StopCoroutine("deslig1");
            StartCoroutine("deslig1");

        }
        else
        {

            FlashGlow2.SetActive(false);
        }

        if (FlashLight3.gameObject.active)
        {
            brilhogeral.SetActive(true);
            FlashGlow3.SetActive(true);
            StopCoroutine("deslig1");
            StartCoroutine("deslig1");

        }
        else
        {

            FlashGlow3.SetActive(false);
        }

        if (FlashLight4.gameObject.active)
        {
            brilhogeral.SetActive(true);
            FlashGlow4.SetActive(true);
            StopCoroutine("deslig1");
            StartCoroutine("deslig1");

        }
        else
        {

            FlashGlow4.SetActive(false);
        }


        // Life is shown against a fixed maximum of 1000; values above it fill the slider.
        lifeok.value = life;
        lifeok.maxValue = 1000;
        // The meter is read from PlayerPrefs rather than kept in the field, so anything that
        // lowers the "especial" key drives it. At 1 or below, a special fires: the meter is reset
        // to 40 at once, so only one desligarmagia starts, magic is shown and the reward follows 5
        // seconds later.
        especial=PlayerPrefs.GetFloat("especial");
        if (especial <= 1)
        {
            especial = 40.0f;
            PlayerPrefs.SetFloat("especial", especial);

            magic.gameObject.SetActive(true);
            StartCoroutine(desligarmagia());
        }
        mainSlider.value = especial;
       
        // Reloaded every frame, so the unlock writes below also land in PlayerPrefs and outlast
        // the scene.
        block1 = PlayerPrefs.GetInt("block1");
        block2 = PlayerPrefs.GetInt("block2");
        block3 = PlayerPrefs.GetInt("block3");
        block4 = PlayerPrefs.GetInt("block4");
        block5 = PlayerPrefs.GetInt("block5");
        block6 = PlayerPrefs.GetInt("block6");
        block7 = PlayerPrefs.GetInt("block7");
        block8 = PlayerPrefs.GetInt("block8");
        block9 = PlayerPrefs.GetInt("block9");

        // Final 20 seconds: unlocks the next song when highpop, the last life saved for this song
        // and difficulty, is above the song's threshold. For example, music 3 needs highpop above
        // 500 and dificuldade 2 or higher to set block4 to 2. These checks repeat on every frame
        // of that window.
        if (minutes <= 0)
        {
            
            if (seconds <= 20)
            {
                fimtempo.GetComponent<Animation>().Play("time1");
				if (music == 1&&highpop > 500) {
					block2 = 2;
					PlayerPrefs.SetInt ("block2", block2);
				}

				if (music == 2 &&highpop > 700) {
					block3 = 2;
					PlayerPrefs.SetInt ("block3", block3);
				}

				if (music == 3 &&highpop > 500&&dificuldade>=2) {
					block4 = 2;
					PlayerPrefs.SetInt ("block4", block4);
				}

				if (music == 4 &&highpop > 650&&dificuldade>=2) {
					block5 = 2;
					PlayerPrefs.SetInt ("block5", block5);
				}

				if (music == 5 &&highpop > 400&&dificuldade>=3) {
					block6 = 2;
					PlayerPrefs.SetInt ("block6", block6);
				}

				if (music == 6 &&highpop > 900&&dificuldade>=2) {
					block7 = 2;
					PlayerPrefs.SetInt ("block7", block7);
				}

				if (music == 7 && highpop > 750&&dificuldade>=3) {
					block8 = 2;
					PlayerPrefs.SetInt ("block8", block8);
				}
				if (music == 8 && highpop > 900&&dificuldade>=3) {
					block9 = 2;
					PlayerPrefs.SetInt ("block9", block9);
				}




            }
           
            // Leaves for "gameover2" once the last minute has run out.
            if (seconds <= 0)
            {
                Application.LoadLevel("gameover2");
            }
        }
        // One clock tick. When seconds is already 0, a minute is borrowed (1:00 becomes 0:59);
        // otherwise one second is taken off. miliseconds is then refilled to 100.
        if (miliseconds <= 0)
        {
            if (seconds <= 0)
            {
                minutes--;
                seconds = 59;
            }
            else
            if (seconds >= 0)
            {
                seconds--;
            }
            miliseconds = 100;
        }
        miliseconds -=Time.deltaTime* 100;
        // Numbers are not zero-padded, so 1 minute 5 seconds shows as "1 : 5".
        min.text = minutes.ToString () + " : " + seconds.ToString ();

		// persona and "idle" are reread every frame, so a change to either key takes effect on the
		// next frame.
		persona = PlayerPrefs.GetInt ("persona");
		rec_idle = PlayerPrefs.GetInt ("idle");
		// "idle" set to 2 wins over the current move.
		if (rec_idle == 2) {
			if (persona == 1) {
				char1.GetComponent<Animation> ().Play ("idle_dance");
			}
			if (persona == 2) {
				char2.GetComponent<Animation> ().Play ("idle_dance");
			}
			if (persona == 3) {
				char3.GetComponent<Animation> ().Play ("idle_dance");
			}
		}
		// Maps passes to a clip, played on whichever character matches persona; passes itself is
		// changed only by dancar1 and comecar4.
		if (rec_idle != 2) {
				if (passes == 0) {
					if (persona == 1) {
						char1.GetComponent<Animation> ().Play ("idle");
					}
					if (persona == 2) {
						char2.GetComponent<Animation> ().Play ("idle");
					}
					if (persona == 3) {
						char3.GetComponent<Animation> ().Play ("idle");
					}
				}
				if (passes == 1) {
					if (persona == 1) {
						char1.GetComponent<Animation> ().Play ("idle_dance");
					}
					if (persona == 2) {
						char2.GetComponent<Animation> ().Play ("idle_dance");
					}
					if (persona == 3) {
						char3.GetComponent<Animation> ().Play ("idle_dance");
					}
				}
				if (passes == 2) {
					if (persona == 1) {
						char1.GetComponent<Animation> ().Play ("passe1");
					}
					if (persona == 2) {
						char2.GetComponent<Animation> ().Play ("passe1");
					}
					if (persona == 3) {
						char3.GetComponent<Animation> ().Play ("passe1");
					}
				}
				if (passes == 3) {
					if (persona == 1) {
						char1.GetComponent<Animation> ().Play ("passe2");
					}
					if (persona == 2) {
						char2.GetComponent<Animation> ().Play ("passe2");
					}
					if (persona == 3) {
						char3.GetComponent<Animation> ().Play ("passe2");
					}
				}
				if (passes == 4) {
					if (persona == 1) {
						char1.GetComponent<Animation> ().Play ("passe3");
					}
					if (persona == 2) {
						char2.GetComponent<Animation> ().Play ("passe3");
					}
					if (persona == 3) {
						char3.GetComponent<Animation> ().Play ("passe3");
					}
				}
				if (passes == 5) {
					if (persona == 1) {
						char1.GetComponent<Animation> ().Play ("passe4");
					}
					if (persona == 2) {
						char2.GetComponent<Animation> ().Play ("passe4");
					}
					if (persona == 3) {
						char3.GetComponent<Animation> ().Play ("passe4");
					}
				}
				if (passes == 6) {
					if (persona == 1) {
						char1.GetComponent<Animation> ().Play ("passe5");
					}
					if (persona == 2) {
						char2.GetComponent<Animation> ().Play ("passe5");
					}
					if (persona == 3) {
						char3.GetComponent<Animation> ().Play ("passe5");
					}
				}
				if (passes == 7) {
					if (persona == 1) {
						char1.GetComponent<Animation> ().Play ("passe6");
					}
					if (persona == 2) {
						char2.GetComponent<Animation> ().Play ("passe6");
					}
					if (persona == 3) {
						char3.GetComponent<Animation> ().Play ("passe6");
					}
				}
				if (passes == 8) {
					if (persona == 1) {
						char1.GetComponent<Animation> ().Play ("passe7");
					}
					if (persona == 2) {
						char2.GetComponent<Animation> ().Play ("passe7");
					}
					if (persona == 3) {
						char3.GetComponent<Animation> ().Play ("passe7");
					}
				}
				if (passes == 9) {
					if (persona == 1) {
						char1.GetComponent<Animation> ().Play ("passe8");
					}
					if (persona == 2) {
						char2.GetComponent<Animation> ().Play ("passe8");
					}
					if (persona == 3) {
						char3.GetComponent<Animation> ().Play ("passe8");
					}
				}
				if (passes == 10) {
					if (persona == 1) {
						char1.GetComponent<Animation> ().Play ("passe9");
					}
					if (persona == 2) {
						char2.GetComponent<Animation> ().Play ("passe9");
					}
					if (persona == 3) {
						char3.GetComponent<Animation> ().Play ("passe9");
					}
				}
				if (passes == 11) {
					if (persona == 1) {
						char1.GetComponent<Animation> ().Play ("passe10");
					}
					if (persona == 2) {
						char2.GetComponent<Animation> ().Play ("passe10");
					}
					if (persona == 3) {
						char3.GetComponent<Animation> ().Play ("passe10");
					}
				}
				if (passes == 12) {
					if (persona == 1) {
						char1.GetComponent<Animation> ().Play ("passe11");
					}
					if (persona == 2) {
						char2.GetComponent<Animation> ().Play ("passe11");
					}
					if (persona == 3) {
						char3.GetComponent<Animation> ().Play ("passe11");
					}
				}
				if (passes == 13) {
					if (persona == 1) {
						char1.GetComponent<Animation> ().Play ("passe12");
					}
					if (persona == 2) {
						char2.GetComponent<Animation> ().Play ("passe12");
					}
					if (persona == 3) {
						char3.GetComponent<Animation> ().Play ("passe12");
					}
				}
				if (passes == 14) {
					if (persona == 1) {
						char1.GetComponent<Animation> ().Play ("passe13");
					}
					if (persona == 2) {
						char2.GetComponent<Animation> ().Play ("passe13");
					}
					if (persona == 3) {
						char3.GetComponent<Animation> ().Play ("passe13");
					}
				}
				if (passes == 15) {
					if (persona == 1) {
						char1.GetComponent<Animation> ().Play ("passe14");
					}
					if (persona == 2) {
						char2.GetComponent<Animation> ().Play ("passe14");
					}
					if (persona == 3) {
						char3.GetComponent<Animation> ().Play ("passe14");
					}
				}
				if (passes == 16) {
					if (persona == 1) {
						char1.GetComponent<Animation> ().Play ("passe15");
					}
					if (persona == 2) {
						char2.GetComponent<Animation> ().Play ("passe15");
					}
					if (persona == 3) {
						char3.GetComponent<Animation> ().Play ("passe15");
					}
				}
				if (passes == 17) {
					if (persona == 1) {
						char1.GetComponent<Animation> ().Play ("passe16");
					}
					if (persona == 2) {
						char2.GetComponent<Animation> ().Play ("passe16");
					}
					if (persona == 3) {
						char3.GetComponent<Animation> ().Play ("passe16");
					}
				}
				if (passes == 18) {
					if (persona == 1) {
						char1.GetComponent<Animation> ().Play ("especial1");
					}
					if (persona == 2) {
						char2.GetComponent<Animation> ().Play ("especial1");
					}
					if (persona == 3) {
						char3.GetComponent<Animation> ().Play ("especial1");
					}
				}
				if (passes == 19) {
					if (persona == 1) {
						char1.GetComponent<Animation> ().Play ("especial2");
					}
					if (persona == 2) {
						char2.GetComponent<Animation> ().Play ("especial2");
					}
					if (persona == 3) {
						char3.GetComponent<Animation> ().Play ("especial2");
					}
				}
				if (passes == 20) {
					if (persona == 1) {
						char1.GetComponent<Animation> ().Play ("especial3");
					}
					if (persona == 2) {
						char2.GetComponent<Animation> ().Play ("especial3");
					}
					if (persona == 3) {
						char3.GetComponent<Animation> ().Play ("especial3");
					}
				}
				if (passes == 21) {
					if (persona == 1) {
						char1.GetComponent<Animation> ().Play ("especial4");
					}
					if (persona == 2) {
						char2.GetComponent<Animation> ().Play ("especial4");
					}
					if (persona == 3) {
						char3.GetComponent<Animation> ().Play ("especial4");
					}
				}
				if (passes == 22) {
					if (persona == 1) {
						char1.GetComponent<Animation> ().Play ("especial5");
					}
					if (persona == 2) {
						char2.GetComponent<Animation> ().Play ("especial5");
					}
					if (persona == 3) {
						char3.GetComponent<Animation> ().Play ("especial5");
					}
				}
		}









        
        // The field is replaced by the stored value here, after every write above. Any change to
        // life that is not also written to the "life" key is lost on the next frame.
        life = PlayerPrefs.GetInt("life");

        // This draw is overwritten before use; dancar1 draws its own value before spawning.
        cores = Random.Range(0, 16);
        // Combo and score come only from PlayerPrefs, so whatever writes those keys sets what is
        // displayed and what dancar1 compares to the record.
        combo = PlayerPrefs.GetInt("combo");
        score = PlayerPrefs.GetInt("score");
		// The record keys join the difficulty prefix with the music number, such as "high_exp7"
		// for difficulty 3 and music 7. With an unknown difficulty, the values from the previous
		// frame stay.
		if (dificuldade == 1) {
			highscore = PlayerPrefs.GetInt ("high_ama" + music);
		}
		if (dificuldade == 2) {
			highscore = PlayerPrefs.GetInt ("high_med" + music);
		}

		if (dificuldade == 3) {
			highscore = PlayerPrefs.GetInt ("high_exp" + music);
		}

		if (dificuldade == 1) {
			highpop = PlayerPrefs.GetInt ("pop_ama" + music);
		}

		if (dificuldade == 2) {
			highpop = PlayerPrefs.GetInt ("pop_med" + music);
		}

		if (dificuldade == 3) {
			highpop = PlayerPrefs.GetInt ("pop_exp" + music);
		}
        combotx.text = combo.ToString();
        scoreTx.text = score.ToString();
        


        // The combo marker stays visible for as long as combo is 10 or more, and hides again below
        // that.
        if (combo >= 10)
        {
            apcombo.gameObject.SetActive(true);
        }
        else
        {
            apcombo.gameObject.SetActive(false);
        }

	}
}
