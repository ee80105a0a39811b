/*
 * Drives a selection screen where the player picks a music track from nine slots, a character from
 * three and a difficulty from three. The button handlers change fields on this component and store
 * the picks in PlayerPrefs under "music", "persona" and "dificuldade". Update then rebuilds the
 * display every frame from that shared state. It sets the difficulty label, the per-track
 * popularity and high-score texts, the locked-slot labels, the track and character icons, and
 * which panel is visible. Start must run before the handlers, because it sets every slot to
 * unlocked and stores the default picks.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each public field is assigned in the Inspector. The handlers below are meant to be hooked to UI
/// buttons.
/// </summary>
public class ger_loja : MonoBehaviour {
    /// <summary>
    /// There is one label per music slot. The music handlers set the chosen slot to a green short
    /// label and every other slot to an orange full label. Update then overwrites any locked slot
    /// with a red "Blocked".
    /// </summary>
    public Text OptionLabel1;
    public Text OptionLabel2;
    public Text OptionLabel3;
    public Text OptionLabel4;
    public Text OptionLabel5;
    public Text OptionLabel6;
    public Text OptionLabel7;
    public Text OptionLabel8;
    public Text OptionLabel9;
    /// <summary>
    /// This field selects the visible panel. 1 shows the dancer and hero objects, 2 shows the music
    /// object, and any other value hides all three.
    /// </summary>
    public int modo;
    public GameObject dancer;
    public GameObject music;
    public GameObject hero;
    /// <summary>
    /// This field holds the selected character index. NextPersona and PreviousPersona keep it
    /// between 1 and 3.
    /// </summary>
    public int persona;
    /// <summary>
    /// These are the nine track icons. At most one is switched on per frame: the icon whose number
    /// equals musica, and only if that slot is unlocked.
    /// </summary>
    public GameObject MusicIcon1;
    public GameObject MusicIcon2;
    public GameObject MusicIcon3;
    public GameObject MusicIcon4;
    public GameObject MusicIcon5;
    public GameObject MusicIcon6;
    public GameObject MusicIcon7;
    public GameObject MusicIcon8;
    public GameObject MusicIcon9;
    /// <summary>
    /// Update shows only the icon whose number equals persona.
    /// </summary>
    public GameObject PersonaIcon1;
    public GameObject PersonaIcon2;
    public GameObject PersonaIcon3;
    /// <summary>
    /// click1 sounds when the panel changes, click2 when the character changes, and click3 when the
    /// scene loads.
    /// </summary>
    public AudioSource click1;
    public AudioSource click2;
    public AudioSource click3;
    /// <summary>
    /// These are the lock flags for the nine music slots. The value 2 means unlocked, and any other
    /// value makes the slot show as "Blocked". The matching music handler also refuses to select a
    /// slot that is not 2.
    /// </summary>
    public int block1;
    public int block2;
    public int block3;
    public int block4;
    public int block5;
    public int block6;
    public int block7;
    public int block8;
    public int block9;
    /// <summary>
    /// Update fills these each frame from PlayerPrefs for the current musica. The Text fields below
    /// display them.
    /// </summary>
    public int high_am1;
    public int high_med1;
    public int dificuldade;
    public int high_exp1;
    public int pop_ama1;
    public int pop_med1;
    public int pop_exp1;
    public Text high_exp;
    public Text high_med;
    public Text high_ama;
    public Text pop_exp;
    public Text pop_med;
    public Text pop_ama;

    public int mm;
    /// <summary>
    /// music_name and nivel_mus show the selected track and its difficulty. music_name2 and
    /// nivel_mus2 show the unlock hint for a locked slot, and they are cleared when a selection
    /// succeeds.
    /// </summary>
    public Text music_name;
    public Text nivel_mus;
    public Text music_name2;
    public Text nivel_mus2;
    public int valor1;
    /// <summary>
    /// This is the selected track number from 1 to 9. It also forms the suffix of the per-track
    /// score keys read in Update.
    /// </summary>
    public int musica;
    public Text name1;



	// Use this for initialization
	void Start () {
        // The stored difficulty, character and track are reset to 1 each time the screen starts,
        // so earlier picks are not carried over.
        dificuldade = 1;
        PlayerPrefs.SetInt("dificuldade", dificuldade);

        persona = 1;
        PlayerPrefs.SetInt("persona", persona);

        musica = 1;
        PlayerPrefs.SetInt("music", musica);

        modo = 1;

        // All nine slots start as unlocked (2).
        block1 = 2;
        block2 = 2;
        block3 = 2;
        block4 = 2;
        block5 = 2;
        block6 = 2;
        block7 = 2;
        block8 = 2;
        block9 = 2;

        
        // Each flag is written and then read back. The read therefore returns the 2 just stored,
        // and every slot stays unlocked after Start.
        PlayerPrefs.SetInt("block1", block1);
        block1 = PlayerPrefs.GetInt("block1");

        PlayerPrefs.SetInt("block2", block2);
        block2 = PlayerPrefs.GetInt("block2");

        PlayerPrefs.SetInt("block3", block3);
        block3 = PlayerPrefs.GetInt("block3");

        PlayerPrefs.SetInt("block4", block4);
        block4 = PlayerPrefs.GetInt("block4");

        PlayerPrefs.SetInt("block5", block5);
        block5 = PlayerPrefs.GetInt("block5");

        PlayerPrefs.SetInt("block6", block6);
        block6 = PlayerPrefs.GetInt("block6");

        PlayerPrefs.SetInt("block7", block7);
        block7 = PlayerPrefs.GetInt("block7");

        PlayerPrefs.SetInt("block8", block8);
        block8 = PlayerPrefs.GetInt("block8");

        PlayerPrefs.SetInt("block9", block9);
        block9 = PlayerPrefs.GetInt("block9");
	}

    /// <summary>
    /// Each call plays a click, moves to the next character and saves it. Update picks up the new
    /// value on the next frame and switches the icon and name.
    /// </summary>
    public void NextPersona()
    {
        click2.GetComponent<AudioSource>().Play();
        persona = persona + 1;

        // This clamps at 3 rather than wrapping. For example, a call at 3 gives 4, which becomes 3
        // again, so the last character stays selected.
        if (persona >= 3)
        {
            persona = 3;
        }

        PlayerPrefs.SetInt("persona", persona);
    }

    /// <summary>
    /// Slot 1 is selected without checking block1. Update still paints it "Blocked" if block1 is
    /// not 2.
    /// </summary>
    public void music1()
    {
        musica = 1;
        PlayerPrefs.SetInt("music", musica);

            // Any unlock hint left by a locked slot is cleared, and the main track and level
            // labels are shown again.
            music_name2.text = "";
            nivel_mus2.text = "";

            music_name.gameObject.SetActive(true);
            nivel_mus.gameObject.SetActive(true);

            // The chosen slot gets the short label in green (30,255,0), and all other slots get
            // the full label in orange (255,90,0).
            OptionLabel1.text = "选";
            OptionLabel1.color = new Color32(30, 255, 0, 255);

            OptionLabel2.text = "选择";
            OptionLabel2.color = new Color32(255, 90, 0, 255);

            OptionLabel3.text = "选择";
            OptionLabel3.color = new Color32(255, 90, 0, 255);

            OptionLabel4.text = "选择";
            OptionLabel4.color = new Color32(255, 90, 0, 255);

            OptionLabel5.text = "选择";
            OptionLabel5.color = new Color32(255, 90, 0, 255);

            OptionLabel6.text = "选择";
            OptionLabel6.color = new Color32(255, 90, 0, 255);

            OptionLabel7.text = "选择";
            OptionLabel7.color = new Color32(255, 90, 0, 255);

            OptionLabel8.text = "选择";
            OptionLabel8.color = new Color32(255, 90, 0, 255);

            OptionLabel9.text = "选择";
            OptionLabel9.color = new Color32(255, 90, 0, 255);

    }

    public void music2()
    {
        // Slot 2 is selected only when unlocked. musica and the "music" pref are updated together,
        // so Update reads back the same value.
        if (block2 == 2)
        {
            musica = 2;
            PlayerPrefs.SetInt("music", musica);

            music_name2.text = "";
            nivel_mus2.text = "";

            music_name.gameObject.SetActive(true);
            nivel_mus.gameObject.SetActive(true);

            OptionLabel2.text = "选";
            OptionLabel2.color = new Color32(30, 255, 0, 255);

            OptionLabel1.text = "选择";
            OptionLabel1.color = new Color32(255, 90, 0, 255);

            OptionLabel3.text = "选择";
            OptionLabel3.color = new Color32(255, 90, 0, 255);

            OptionLabel4.text = "选择";
            OptionLabel4.color = new Color32(255, 90, 0, 255);

            OptionLabel5.text = "选择";
            OptionLabel5.color = new Color32(255, 90, 0, 255);

            OptionLabel6.text = "选择";
            OptionLabel6.color = new Color32(255, 90, 0, 255);

            OptionLabel7.text = "选择";
            OptionLabel7.color = new Color32(255, 90, 0, 255);

            OptionLabel8.text = "选择";
            OptionLabel8.color = new Color32(255, 90, 0, 255);

            OptionLabel9.text = "选择";
            OptionLabel9.color = new Color32(255, 90, 0, 255);
        }

        // When slot 2 is locked, the current selection is kept. The main labels are hidden and
        // replaced by the unlock requirement.
        if (block2 != 2)
        {
            music_name.gameObject.SetActive(false);
            nivel_mus.gameObject.SetActive(false);

            // The hint text is fixed in code for each slot. It does not read the actual unlock
            // state or thresholds.
            music_name2.text = "Unblocks 500 popularity";
            nivel_mus2.text = "Amateur Level - Music 1";
        }
    }

    public void music3()
    {
        // This handler follows the music2 pattern for slot 3. When slot 3 is locked, it shows that
        // slot's own requirement instead.
        if (block3 == 2)
        {
            musica = 3;
            PlayerPrefs.SetInt("music", musica);

            music_name2.text = "";
            nivel_mus2.text = "";

            music_name.gameObject.SetActive(true);
            nivel_mus.gameObject.SetActive(true);

            OptionLabel3.text = "选";
            OptionLabel3.color = new Color32(30, 255, 0, 255);

            OptionLabel1.text = "选择";
            OptionLabel1.color = new Color32(255, 90, 0, 255);

            OptionLabel2.text = "选择";
            OptionLabel2.color = new Color32(255, 90, 0, 255);

            OptionLabel4.text = "选择";
            OptionLabel4.color = new Color32(255, 90, 0, 255);

            OptionLabel5.text = "选择";
            OptionLabel5.color = new Color32(255, 90, 0, 255);

            OptionLabel6.text = "选择";
            OptionLabel6.color = new Color32(255, 90, 0, 255);

            OptionLabel7.text = "选择";
            OptionLabel7.color = new Color32(255, 90, 0, 255);

            OptionLabel8.text = "选择";
            OptionLabel8.color = new Color32(255, 90, 0, 255);

            OptionLabel9.text = "选择";
            OptionLabel9.color = new Color32(255, 90, 0, 255);
        }

        if (block3 != 2)
        {
            music_name.gameObject.SetActive(false);
            nivel_mus.gameObject.SetActive(false);

            music_name2.text = "Unblocks 700 popularity";
            nivel_mus2.text = "Amateur Level - Music 2";
        }
    }

    public void music4()
    {
        // This handler follows the same pattern for slot 4.
        if (block4 == 2)
        {
            musica = 4;
            PlayerPrefs.SetInt("music", musica);

            music_name2.text = "";
            nivel_mus2.text = "";

            music_name.gameObject.SetActive(true);
            nivel_mus.gameObject.SetActive(true);

            OptionLabel4.text = "选";
            OptionLabel4.color = new Color32(30, 255, 0, 255);

            OptionLabel1.text = "选择";
            OptionLabel1.color = new Color32(255, 90, 0, 255);

            OptionLabel2.text = "选择";
            OptionLabel2.color = new Color32(255, 90, 0, 255);

            OptionLabel3.text = "选择";
            OptionLabel3.color = new Color32(255, 90, 0, 255);

            OptionLabel5.text = "选择";
            OptionLabel5.color = new Color32(255, 90, 0, 255);

            OptionLabel6.text = "选择";
            OptionLabel6.color = new Color32(255, 90, 0, 255);

            OptionLabel7.text = "选择";
            OptionLabel7.color = new Color32(255, 90, 0, 255);

            OptionLabel8.text = "选择";
            OptionLabel8.color = new Color32(255, 90, 0, 255);

            OptionLabel9.text = "选择";
            OptionLabel9.color = new Color32(255, 90, 0, 255);
        }

        if (block4 != 2)
        {
            music_name.gameObject.SetActive(false);
            nivel_mus.gameObject.SetActive(false);

            music_name2.text = "Unblocks 500 popularity";
            nivel_mus2.text = "Normal Level - Music 3";
        }
    }

    public void music5()
    {
        // This handler follows the same pattern for slot 5.
        if (block5 == 2)
        {
            musica = 5;
            PlayerPrefs.SetInt("music", musica);

            music_name2.text = "";
            nivel_mus2.text = "";

            music_name.gameObject.SetActive(true);
            nivel_mus.gameObject.SetActive(true);

            OptionLabel5.text = "选";
            OptionLabel5.color = new Color32(30, 255, 0, 255);

            OptionLabel1.text = "选择";
            OptionLabel1.color = new Color32(255, 90, 0, 255);

            OptionLabel2.text = "选择";
            OptionLabel2.color = new Color32(255, 90, 0, 255);

            OptionLabel3.text = "选择";
            OptionLabel3.color = new Color32(255, 90, 0, 255);

            OptionLabel4.text = "选择";
            OptionLabel4.color = new Color32(255, 90, 0, 255);

            OptionLabel6.text = "选择";
            OptionLabel6.color = new Color32(255, 90, 0, 255);

            OptionLabel7.text = "选择";
            OptionLabel7.color = new Color32(255, 90, 0, 255);

            OptionLabel8.text = "选择";
            OptionLabel8.color = new Color32(255, 90, 0, 255);

            OptionLabel9.text = "选择";
            OptionLabel9.color = new Color32(255, 90, 0, 255);
        }

        if (block5 != 2)
        {
            music_name.gameObject.SetActive(false);
            nivel_mus.gameObject.SetActive(false);

            music_name2.text = "Unblocks 650 popularity";
            nivel_mus2.text = "Normal Level - Music 4";
        }
    }

    public void music6()
    {
        // This handler follows the same pattern for slot 6.
        if (block6 == 2)
        {
            musica = 6;
            PlayerPrefs.SetInt("music", musica);

            music_name2.text = "";
            nivel_mus2.text = "";

            music_name.gameObject.SetActive(true);
            nivel_mus.gameObject.SetActive(true);

            OptionLabel6.text = "选";
            OptionLabel6.color = new Color32(30, 255, 0, 255);

            OptionLabel1.text = "选择";
            OptionLabel1.color = new Color32(255, 90, 0, 255);

            OptionLabel2.text = "选择";
            OptionLabel2.color = new Color32(255, 90, 0, 255);

            OptionLabel3.text = "选择";
            OptionLabel3.color = new Color32(255, 90, 0, 255);

            OptionLabel4.text = "选择";
            OptionLabel4.color = new Color32(255, 90, 0, 255);

            OptionLabel5.text = "选择";
            OptionLabel5.color = new Color32(255, 90, 0, 255);

            OptionLabel7.text = "选择";
            OptionLabel7.color = new Color32(255, 90, 0, 255);

            OptionLabel8.text = "选择";
            OptionLabel8.color = new Color32(255, 90, 0, 255);

            OptionLabel9.text = "选择";
            OptionLabel9.color = new Color32(255, 90, 0, 255);
        }

        if (block6 != 2)
        {
            music_name.gameObject.SetActive(false);
            nivel_mus.gameObject.SetActive(false);

            music_name2.text = "Unblocks 400 popularity";
            nivel_mus2.text = "Expert Level - Music 5";
        }
    }

    public void music7()
    {
        // This handler follows the same pattern for slot 7.
        if (block7 == 2)
        {
            musica = 7;
            PlayerPrefs.SetInt("music", musica);

            music_name2.text = "";
            nivel_mus2.text = "";

            music_name.gameObject.SetActive(true);
            nivel_mus.gameObject.SetActive(true);

            OptionLabel7.text = "选";
            OptionLabel7.color = new Color32(30, 255, 0, 255);

            OptionLabel1.text = "选择";
            OptionLabel1.color = new Color32(255, 90, 0, 255);

            OptionLabel2.text = "选择";
            OptionLabel2.color = new Color32(255, 90, 0, 255);

            OptionLabel3.text = "选择";
            OptionLabel3.color = new Color32(255, 90, 0, 255);

            OptionLabel4.text = "选择";
            OptionLabel4.color = new Color32(255, 90, 0, 255);

            OptionLabel5.text = "选择";
            OptionLabel5.color = new Color32(255, 90, 0, 255);

            OptionLabel6.text = "选择";
            OptionLabel6.color = new Color32(255, 90, 0, 255);

            OptionLabel8.text = "选择";
            OptionLabel8.color = new Color32(255, 90, 0, 255);

            OptionLabel9.text = "选择";
            OptionLabel9.color = new Color32(255, 90, 0, 255);
        }

        if (block7 != 2)
        {
            music_name.gameObject.SetActive(false);
            nivel_mus.gameObject.SetActive(false);

            music_name2.text = "Unblocks 900 popularity";
            nivel_mus2.text = "Normal Level - Music 6";
        }
    }

    public void music8()
    {
        // This handler follows the same pattern for slot 8.
        if (block8 == 2)
        {
            musica = 8;
            PlayerPrefs.SetInt("music", musica);

            music_name2.text = "";
            nivel_mus2.text = "";

            music_name.gameObject.SetActive(true);
            nivel_mus.gameObject.SetActive(true);

            OptionLabel8.text = "选";
            OptionLabel8.color = new Color32(30, 255, 0, 255);

            OptionLabel1.text = "选择";
            OptionLabel1.color = new Color32(255, 90, 0, 255);

            OptionLabel2.text = "选择";
            OptionLabel2.color = new Color32(255, 90, 0, 255);

            OptionLabel3.text = "选择";
            OptionLabel3.color = new Color32(255, 90, 0, 255);

            OptionLabel4.text = "选择";
            OptionLabel4.color = new Color32(255, 90, 0, 255);

            OptionLabel5.text = "选择";
            OptionLabel5.color = new Color32(255, 90, 0, 255);

            OptionLabel6.text = "选择";
            OptionLabel6.color = new Color32(255, 90, 0, 255);

            OptionLabel7.text = "选择";
            OptionLabel7.color = new Color32(255, 90, 0, 255);

            OptionLabel9.text = "选择";
            OptionLabel9.color = new Color32(255, 90, 0, 255);
        }

        if (block8 != 2)
        {
            music_name.gameObject.SetActive(false);
            nivel_mus.gameObject.SetActive(false);

            music_name2.text = "Unblocks 750 popularity";
            nivel_mus2.text = "Expert Level - Music 7";
        }
    }

    public void music9()
    {
        // When slot 9 is selected, music_name2 and nivel_mus2 keep their text. The main track
        // labels also keep their current active state, so a hint shown earlier by a locked slot
        // stays visible.
        if (block9 == 2)
        {
            musica = 9;
            PlayerPrefs.SetInt("music", musica);

            OptionLabel9.text = "选";
            OptionLabel9.color = new Color32(30, 255, 0, 255);

            OptionLabel1.text = "选择";
            OptionLabel1.color = new Color32(255, 90, 0, 255);

            OptionLabel2.text = "选择";
            OptionLabel2.color = new Color32(255, 90, 0, 255);

            OptionLabel3.text = "选择";
            OptionLabel3.color = new Color32(255, 90, 0, 255);

            OptionLabel4.text = "选择";
            OptionLabel4.color = new Color32(255, 90, 0, 255);

            OptionLabel5.text = "选择";
            OptionLabel5.color = new Color32(255, 90, 0, 255);

            OptionLabel6.text = "选择";
            OptionLabel6.color = new Color32(255, 90, 0, 255);

            OptionLabel7.text = "选择";
            OptionLabel7.color = new Color32(255, 90, 0, 255);

            OptionLabel8.text = "选择";
            OptionLabel8.color = new Color32(255, 90, 0, 255);
        }

        // The hint strings for slots 7 and 9 show the same popularity figure.
        if (block9 != 2)
        {
            music_name.gameObject.SetActive(false);
            nivel_mus.gameObject.SetActive(false);

            music_name2.text = "Unblocks 900 popularity";
            nivel_mus2.text = "Expert Level - Music 8";
        }
    }

    /// <summary>
    /// The difficulty is saved for other scenes. Update changes the nivel_mus text and colour on
    /// the next frame.
    /// </summary>
    public void SetDifficulty1()
    {
        dificuldade = 1;
        PlayerPrefs.SetInt("dificuldade", dificuldade);
    }

    public void SetDifficulty2()
    {
        dificuldade = 2;
        PlayerPrefs.SetInt("dificuldade", dificuldade);
    }

    public void SetDifficulty3()
    {
        dificuldade = 3;
        PlayerPrefs.SetInt("dificuldade", dificuldade);
    }

    /// <summary>
    /// This switches to the "load1" scene. The choices already stored in PlayerPrefs are what carry
    /// over to it.
    /// </summary>
    public void star1()
    {

        Application.LoadLevel("load1");
        click3.GetComponent<AudioSource>().Play();

    }

    /// <summary>
    /// This shows the dancer and hero panel. The visibility change itself happens in Update.
    /// </summary>
    public void chamardancer()
    {
        modo = 1;
        click1.GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// This shows the music panel on the next Update.
    /// </summary>
    public void chamarmusic()
    {
        modo = 2;
        click1.GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Each call plays a click, moves to the previous character and saves it.
    /// </summary>
    public void PreviousPersona()
    {
        click2.GetComponent<AudioSource>().Play();
        persona = persona - 1;

        // This clamps at 1. For example, a call at 1 gives 0, which becomes 1 again.
        if (persona <= 1)
        { 
            persona = 1;
        }

        PlayerPrefs.SetInt("persona", persona);
    }

	// Update is called once per frame
	void Update () {
        // Values 1, 2 and 3 each get their own text and colour (green, yellow, magenta). Any other
        // value leaves the label unchanged.
        if (dificuldade == 1)
        {
            nivel_mus.text = "初级";
            nivel_mus.color = Color.green;
        }

        if (dificuldade == 2)
        {
            nivel_mus.text = "中级";
            nivel_mus.color = Color.yellow;
        }

        if (dificuldade == 3)
        {
            nivel_mus.text = "高级";
            nivel_mus.color = Color.magenta;
        }
        
        // This label is written from musica before musica is reloaded below. The selection
        // handlers keep the field and the pref equal, so both give the same number.
        music_name.text = "音乐 "+musica.ToString();

        // The pref is read again every frame, so a "music" value written elsewhere also takes
        // effect here.
        musica = PlayerPrefs.GetInt("music");

        // Keys are built by appending the track number. For example, with musica 3 the key is
        // "pop_ama3". PlayerPrefs.GetInt returns 0 for a key that was never stored.
        pop_ama1 = PlayerPrefs.GetInt("pop_ama" + musica);
        pop_med1 = PlayerPrefs.GetInt("pop_med" + musica);
        pop_exp1 = PlayerPrefs.GetInt("pop_exp" + musica);

        high_am1 = PlayerPrefs.GetInt("high_ama" + musica);
        high_med1 = PlayerPrefs.GetInt("high_med" + musica);
        high_exp1 = PlayerPrefs.GetInt("high_exp" + musica);


        // The six cached values are converted to text for the three popularity and three
        // high-score displays.
        pop_ama.text = pop_ama1.ToString();
        pop_med.text = pop_med1.ToString();
        pop_exp.text = pop_exp1.ToString();

        high_ama.text = high_am1.ToString();
        high_med.text = high_med1.ToString();
        high_exp.text = high_exp1.ToString();

        // Only locked slots are touched here, every frame, so a "Blocked" label always wins over
        // the text set by the handlers. Unlocked slots keep whatever label the last selection gave
        // them.
        if (block1 == 2)
        {
        }
        else
        {
            OptionLabel1.text = "Blocked";
            OptionLabel1.color = Color.red;
        }

        if (block2 == 2)
        {
        }
        else
        {
            OptionLabel2.text = "Blocked";
            OptionLabel2.color = Color.red;
        }

        if (block3 == 2)
        {
        }
        else
        {
            OptionLabel3.text = "Blocked";
            OptionLabel3.color = Color.red;
        }

        if (block4 == 2)
        {
        }
        else
        {
            OptionLabel4.text = "Blocked";
            OptionLabel4.color = Color.red;
        }

        if (block5 == 2)
        {
        }
        else
        {
            OptionLabel5.text = "Blocked";
            OptionLabel5.color = Color.red;
        }

        if (block6 == 2)
        {
        }
        else
        {
            OptionLabel6.text = "Blocked";
            OptionLabel6.color = Color.red;
        }

        if (block7 == 2)
        {
        }
        else
        {
            OptionLabel7.text = "Blocked";
            OptionLabel7.color = Color.red;
        }

        if (block8 == 2)
        {
        }
        else
        {
            OptionLabel8.text = "Blocked";
            OptionLabel8.color = Color.red;
        }

        if (block9 == 2)
        {
        }
        else
        {
            OptionLabel9.text = "Blocked";
            OptionLabel9.color = Color.red;
        }



        // If musica equals a slot that is locked, that slot's icon is neither shown nor hidden and
        // keeps its previous state. Every icon whose number differs from musica is hidden.
        if (musica == 1)
        {
            if (block1 == 2)
            {
                MusicIcon1.gameObject.SetActive(true);
            }
        }
        else
        {
            MusicIcon1.gameObject.SetActive(false);
        }

        // This block follows the same rule for track 2.
        if (musica == 2)
        {
            if (block2 == 2)
            {
                MusicIcon2.gameObject.SetActive(true);
            }
        }
        else
        {
            MusicIcon2.gameObject.SetActive(false);
        }

        // This block follows the same rule for track 3.
        if (musica == 3)
        {
            if (block3 == 2)
            {
                MusicIcon3.gameObject.SetActive(true);
            }
        }
        else
        {
            MusicIcon3.gameObject.SetActive(false);
        }

        // This block follows the same rule for track 4.
        if (musica == 4)
        {
            if (block4 == 2)
            {
                MusicIcon4.gameObject.SetActive(true);
            }
        }
        else
        {
            MusicIcon4.gameObject.SetActive(false);
        }

        // This block follows the same rule for track 5.
        if (musica == 5)
        {
            if (block5 == 2)
            {
                MusicIcon5.gameObject.SetActive(true);
            }
        }
        else
        {
            MusicIcon5.gameObject.SetActive(false);
        }

        // This block follows the same rule for track 6.
        if (musica == 6)
        {
            if (block6 == 2)
            {
                MusicIcon6.gameObject.SetActive(true);
            }
        }
        else
        {
            MusicIcon6.gameObject.SetActive(false);
        }

        // This block follows the same rule for track 7.
        if (musica == 7)
        {
            if (block7 == 2)
            {
                MusicIcon7.gameObject.SetActive(true);
            }
        }
        else
        {
            MusicIcon7.gameObject.SetActive(false);
        }

        // This block follows the same rule for track 8.
        if (musica == 8)
        {
            if (block8 == 2)
            {
                MusicIcon8.gameObject.SetActive(true);
            }
        }
        else
        {
            MusicIcon8.gameObject.SetActive(false);
        }

        // This block follows the same rule for track 9.
        if (musica == 9)
        {
            if (block9 == 2)
            {
                MusicIcon9.gameObject.SetActive(true);
            }
        }
        else
        {
            MusicIcon9.gameObject.SetActive(false);
        }

        
        // The two checks are independent, so modo 1 shows the dancer and hero while hiding music,
        // modo 2 does the reverse, and any other value hides all of them.
        if (modo == 1)
        {
            dancer.gameObject.SetActive(true);
            hero.gameObject.SetActive(true);
        }
        else
        {
            dancer.gameObject.SetActive(false);
            hero.gameObject.SetActive(false);
        }

        // This check controls the music object on its own.
        if (modo == 2)
        {
            music.gameObject.SetActive(true);
        }
        else
        {
            music.gameObject.SetActive(false);
        }

        // Only the icon matching persona is shown, and name1 takes that character's name. If
        // persona were outside 1 to 3, every icon would be hidden and name1 would keep its last
        // text.
        if (persona == 1)
        {
            PersonaIcon1.gameObject.SetActive(true);
            name1.text = "YangChan";
        }
        else
        {
            PersonaIcon1.gameObject.SetActive(false);
        }

        // This block handles the second character.
        if (persona == 2)
        {
            PersonaIcon2.gameObject.SetActive(true);
            name1.text = "XiaoYao";
        }
        else
        {
            PersonaIcon2.gameObject.SetActive(false);
        }

        // This block handles the third character.
        if (persona == 3)
        {
            PersonaIcon3.gameObject.SetActive(true);
            name1.text = "CanCan";
        }
        else
        {
            PersonaIcon3.gameObject.SetActive(false);
        }
	}
}
