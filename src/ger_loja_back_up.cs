using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives the selection screen. Player choices are kept both in fields and in PlayerPrefs under
/// "dificuldade", "persona" and "music". Update redraws the labels, icons and panels from those
/// values every frame.
/// </summary>
public class ger_loja_back_up : MonoBehaviour
{
    public Text MusicLabel1;
    public Text MusicLabel2;
    public Text MusicLabel3;
    public Text MusicLabel4;
    public Text MusicLabel5;
    public Text MusicLabel6;
    public Text MusicLabel7;
    public Text MusicLabel8;
    public Text MusicLabel9;

    public int modo;
    public GameObject dancer;
    public GameObject music;
    public GameObject hero;
    public int persona;

    public GameObject MusicIcon1;
    public GameObject MusicIcon2;
    public GameObject MusicIcon3;
    public GameObject MusicIcon4;
    public GameObject MusicIcon5;
    public GameObject MusicIcon6;
    public GameObject MusicIcon7;
    public GameObject MusicIcon8;
    public GameObject MusicIcon9;

    public GameObject PersonaModel1;
    public GameObject PersonaModel2;
    public GameObject PersonaModel3;

    public AudioSource click1;
    public AudioSource click2;
    public AudioSource click3;

    public int block1;
    public int block2;
    public int block3;
    public int block4;
    public int block5;
    public int block6;
    public int block7;
    public int block8;
    public int block9;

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

    public int SpareCounter;

	public Text music_name;
	public Text nivel_mus;
	public Text music_name2;
	public Text nivel_mus2;

    public int valor1;
    public int musica;

    public Text name1;
	
	void Start () 
	{
        // Difficulty, dancer and song are reset to 1 and saved each time the screen starts, so
        // choices from an earlier visit are not restored.
        dificuldade = 1;
        PlayerPrefs.SetInt("dificuldade", dificuldade);
        persona = 1;
        PlayerPrefs.SetInt("persona", persona);
        musica = 1;
        PlayerPrefs.SetInt("music", musica);
        modo = 1;
        block1 = 2;
        block2 = 2;
        block3 = 2;
        block4 = 2;
        block5 = 2;
        block6 = 2;
        block7 = 2;
        block8 = 2;
        block9 = 2;
            // Every time the screen starts, all nine "blockN" keys are overwritten with 2 and then
            // read straight back, so every block field is always 2 after Start and any value saved
            // earlier is replaced. In this class, 2 means unlocked; any other value means locked.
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
    public void NextPersona()
    {
		click2.GetComponent<AudioSource>().Play();
        // Clamped to the range 1 to 3, so repeated clicks past the last dancer keep it at 3 and
        // save 3 again.
        persona++;
        if (persona >= 3)
        {
            persona = 3;
        }
        PlayerPrefs.SetInt("persona",persona);
        
    }
    public void music1()
    {
        //DET: Seta o indice da musica pra 1 e troca as cores dos Selects e do seleted
        musica = 1;
        // Song 1 has no lock check and can always be selected, even though Update may still show
        // its label as Blocked when block1 is not 2.
        PlayerPrefs.SetInt("music", musica);
        music_name2.text = string.Empty;
		nivel_mus2.text = string.Empty;
        music_name.gameObject.SetActive(true);
        nivel_mus.gameObject.SetActive(true);
        // Green (30, 255, 0) marks the chosen song and orange (255, 90, 0) marks the rest. All
        // nine labels are rewritten so only one reads "Selected".
        MusicLabel1.text = "Selected"; MusicLabel1.color = new Color32(30, 255, 0, 255);
        MusicLabel2.text = "Select"; MusicLabel2.color = new Color32(255, 90, 0, 255);
        MusicLabel3.text = "Select"; MusicLabel3.color = new Color32(255, 90, 0, 255);
        MusicLabel4.text = "Select"; MusicLabel4.color = new Color32(255, 90, 0, 255);
        MusicLabel5.text = "Select"; MusicLabel5.color = new Color32(255, 90, 0, 255);
        MusicLabel6.text = "Select"; MusicLabel6.color = new Color32(255, 90, 0, 255);
        MusicLabel7.text = "Select"; MusicLabel7.color = new Color32(255, 90, 0, 255);
        MusicLabel8.text = "Select"; MusicLabel8.color = new Color32(255, 90, 0, 255);
        MusicLabel9.text = "Select"; MusicLabel9.color = new Color32(255, 90, 0, 255);
    }

	public void music2()
	{
        //DET: Se essa musica está desbloqueada então seta o indice da musica pra 2,
        //troca as cores dos Selects e do seleted e mostra qual o nivel da musica.

		if(block2 == 2)
		{
			// The field and the "music" key are written together. Update reloads musica from the
			// key each frame, so writing only the field would be undone.
			musica = 2; 
			PlayerPrefs.SetInt("music", musica);
            music_name2.text = string.Empty;
			nivel_mus2.text = string.Empty;
			music_name.gameObject.SetActive(true);
			nivel_mus.gameObject.SetActive(true);
			MusicLabel2.text = "Selected"; MusicLabel2.color = new Color32(30, 255, 0, 255);
            MusicLabel1.text = "Select"; MusicLabel1.color = new Color32(255, 90, 0, 255);
            MusicLabel3.text = "Select"; MusicLabel3.color = new Color32(255, 90, 0, 255);
            MusicLabel4.text = "Select"; MusicLabel4.color = new Color32(255, 90, 0, 255);
            MusicLabel5.text = "Select"; MusicLabel5.color = new Color32(255, 90, 0, 255);
            MusicLabel6.text = "Select"; MusicLabel6.color = new Color32(255, 90, 0, 255);
            MusicLabel7.text = "Select"; MusicLabel7.color = new Color32(255, 90, 0, 255);
            MusicLabel8.text = "Select"; MusicLabel8.color = new Color32(255, 90, 0, 255);
            MusicLabel9.text = "Select"; MusicLabel9.color = new Color32(255, 90, 0, 255);
		}

        //DET: Se a musica não estiver desbloqueada mostra o que precisa desbloquear e qual o nivel da musica

		if(block2 != 2)
		{
			// A locked song does not change musica or the "music" key, so the previous selection
			// stays saved. The name and level labels are hidden, and the unlock hint is shown in
			// their place.
			music_name.gameObject.SetActive(false);
			nivel_mus.gameObject.SetActive(false);
			music_name2.text = "Unblocks 500 popularity";
			nivel_mus2.text = "Amateur Level - Music 1";
		}
	}

	public void music3()
	{
        //DET: Se essa musica está desbloqueada então seta o indice da musica pra 3,
        //troca as cores dos Selects e do seleted e mostra qual o nivel da musica.

		if(block3 == 2)
		{
			musica = 3; 
			PlayerPrefs.SetInt("music", musica);
			music_name2.text = string.Empty;
			nivel_mus2.text = string.Empty;
			music_name.gameObject.SetActive(true);
			nivel_mus.gameObject.SetActive(true);
			MusicLabel3.text = "Selected"; MusicLabel3.color = new Color32(30, 255, 0, 255);
			MusicLabel1.text = "Select"; MusicLabel1.color = new Color32(255, 90, 0, 255);
			MusicLabel2.text = "Select"; MusicLabel2.color = new Color32(255, 90, 0, 255);
			MusicLabel4.text = "Select"; MusicLabel4.color = new Color32(255, 90, 0, 255);
			MusicLabel5.text = "Select"; MusicLabel5.color = new Color32(255, 90, 0, 255);
			MusicLabel6.text = "Select"; MusicLabel6.color = new Color32(255, 90, 0, 255);
			MusicLabel7.text = "Select"; MusicLabel7.color = new Color32(255, 90, 0, 255);
			MusicLabel8.text = "Select"; MusicLabel8.color = new Color32(255, 90, 0, 255);
			MusicLabel9.text = "Select"; MusicLabel9.color = new Color32(255, 90, 0, 255);
		}

        //DET: Se a musica não estiver desbloqueada mostra o que precisa desbloquear e qual o nivel da musica

		if(block3 != 2)
		{ 
			music_name.gameObject.SetActive(false);
			nivel_mus.gameObject.SetActive(false);
			music_name2.text = "Unblocks 700 popularity";
			nivel_mus2.text = "Amateur Level - Music 2";
		}
	} 
	
	public void music4()
	{
        //DET: Se essa musica está desbloqueada então seta o indice da musica pra 4,
        //troca as cores dos Selects e do seleted e mostra qual o nivel da musica.

		if(block4 == 2)
		{
			musica = 4; 
			PlayerPrefs.SetInt("music", musica);
			music_name2.text = string.Empty;
			nivel_mus2.text = string.Empty;
			music_name.gameObject.SetActive(true);
			nivel_mus.gameObject.SetActive(true);
			MusicLabel4.text = "Selected"; MusicLabel4.color = new Color32(30, 255, 0, 255);
			MusicLabel1.text = "Select"; MusicLabel1.color = new Color32(255, 90, 0, 255);
			MusicLabel2.text = "Select"; MusicLabel2.color = new Color32(255, 90, 0, 255);
			MusicLabel3.text = "Select"; MusicLabel3.color = new Color32(255, 90, 0, 255);
			MusicLabel5.text = "Select"; MusicLabel5.color = new Color32(255, 90, 0, 255);
			MusicLabel6.text = "Select"; MusicLabel6.color = new Color32(255, 90, 0, 255);
			MusicLabel7.text = "Select"; MusicLabel7.color = new Color32(255, 90, 0, 255);
			MusicLabel8.text = "Select"; MusicLabel8.color = new Color32(255, 90, 0, 255);
			MusicLabel9.text = "Select"; MusicLabel9.color = new Color32(255, 90, 0, 255);
		}

        //DET: Se a musica não estiver desbloqueada mostra o que precisa desbloquear e qual o nivel da musica

		if(block4 != 2) 
		{
			music_name.gameObject.SetActive(false);
			nivel_mus.gameObject.SetActive(false);
			music_name2.text = "Unblocks 500 popularity";
			nivel_mus2.text = "Normal Level - Music 3";
		}
	}
	
	public void music5()
	{
        //DET: Se essa musica está desbloqueada então seta o indice da musica pra 5,
        //troca as cores dos Selects e do seleted e mostra qual o nivel da musica.

		if(block5 == 2)
		{
			musica = 5; 
			PlayerPrefs.SetInt("music", musica);
			music_name2.text = string.Empty;
			nivel_mus2.text = string.Empty;
			music_name.gameObject.SetActive(true);
			nivel_mus.gameObject.SetActive(true);
			MusicLabel5.text = "Selected"; MusicLabel5.color = new Color32(30, 255, 0, 255);
			MusicLabel1.text = "Select"; MusicLabel1.color = new Color32(255, 90, 0, 255);
			MusicLabel2.text = "Select"; MusicLabel2.color = new Color32(255, 90, 0, 255);
			MusicLabel3.text = "Select"; MusicLabel3.color = new Color32(255, 90, 0, 255);
			MusicLabel4.text = "Select"; MusicLabel4.color = new Color32(255, 90, 0, 255);
			MusicLabel6.text = "Select"; MusicLabel6.color = new Color32(255, 90, 0, 255);
			MusicLabel7.text = "Select"; MusicLabel7.color = new Color32(255, 90, 0, 255);
			MusicLabel8.text = "Select"; MusicLabel8.color = new Color32(255, 90, 0, 255);
			MusicLabel9.text = "Select"; MusicLabel9.color = new Color32(255, 90, 0, 255);
		}

        //DET: Se a musica não estiver desbloqueada mostra o que precisa desbloquear e qual o nivel da musica

		if(block5 != 2)
		{  
			music_name.gameObject.SetActive(false);
			nivel_mus.gameObject.SetActive(false);
			music_name2.text = "Unblocks 650 popularity";
			nivel_mus2.text = "Normal Level - Music 4";
		}
	}
	
	public void music6()
	{
        //DET: Se essa musica está desbloqueada então seta o indice da musica pra 6,
        //troca as cores dos Selects e do seleted e mostra qual o nivel da musica.

		if(block6 == 2)
		{
			musica = 6; 
			PlayerPrefs.SetInt("music", musica);
			music_name2.text = string.Empty;
			nivel_mus2.text = string.Empty;
			music_name.gameObject.SetActive(true);
			nivel_mus.gameObject.SetActive(true);
			MusicLabel6.text = "Selected"; MusicLabel6.color = new Color32(30, 255, 0, 255);
			MusicLabel1.text = "Select"; MusicLabel1.color = new Color32(255, 90, 0, 255);
			MusicLabel2.text = "Select"; MusicLabel2.color = new Color32(255, 90, 0, 255);
			MusicLabel3.text = "Select"; MusicLabel3.color = new Color32(255, 90, 0, 255);
			MusicLabel4.text = "Select"; MusicLabel4.color = new Color32(255, 90, 0, 255);
			MusicLabel5.text = "Select"; MusicLabel5.color = new Color32(255, 90, 0, 255);
			MusicLabel7.text = "Select"; MusicLabel7.color = new Color32(255, 90, 0, 255);
			MusicLabel8.text = "Select"; MusicLabel8.color = new Color32(255, 90, 0, 255);
			MusicLabel9.text = "Select"; MusicLabel9.color = new Color32(255, 90, 0, 255);
		}

        //DET: Se a musica não estiver desbloqueada mostra o que precisa desbloquear e qual o nivel da musica

		if(block6 != 2)
		{  
			music_name.gameObject.SetActive(false);
			nivel_mus.gameObject.SetActive(false);
			music_name2.text = "Unblocks 400 popularity";
			nivel_mus2.text = "Expert Level - Music 5";
		}
	}
	
	public void music7()
	{
        //DET: Se essa musica está desbloqueada então seta o indice da musica pra 7,
        //troca as cores dos Selects e do seleted e mostra qual o nivel da musica.

		if(block7 == 2)
		{
			musica = 7; 
			PlayerPrefs.SetInt("music", musica);
			music_name2.text = string.Empty;
			nivel_mus2.text = string.Empty;
			music_name.gameObject.SetActive(true);
			nivel_mus.gameObject.SetActive(true);
			MusicLabel7.text = "Selected"; MusicLabel7.color = new Color32(30, 255, 0, 255);
			MusicLabel1.text = "Select"; MusicLabel1.color = new Color32(255, 90, 0, 255);
			MusicLabel2.text = "Select"; MusicLabel2.color = new Color32(255, 90, 0, 255);
			MusicLabel3.text = "Select"; MusicLabel3.color = new Color32(255, 90, 0, 255);
			MusicLabel4.text = "Select"; MusicLabel4.color = new Color32(255, 90, 0, 255);
			MusicLabel5.text = "Select"; MusicLabel5.color = new Color32(255, 90, 0, 255);
			MusicLabel6.text = "Select"; MusicLabel6.color = new Color32(255, 90, 0, 255);
			MusicLabel8.text = "Select"; MusicLabel8.color = new Color32(255, 90, 0, 255);
			MusicLabel9.text = "Select"; MusicLabel9.color = new Color32(255, 90, 0, 255);
		}

        //DET: Se a musica não estiver desbloqueada mostra o que precisa desbloquear e qual o nivel da musica

		if(block7 != 2)
		{  
			music_name.gameObject.SetActive(false);
			nivel_mus.gameObject.SetActive(false);
			music_name2.text = "Unblocks 900 popularity";
			nivel_mus2.text = "Normal Level - Music 6";
		}
	}
	
	public void music8()
	{
        //DET: Se essa musica está desbloqueada então seta o indice da musica pra 8,
        //troca as cores dos Selects e do seleted e mostra qual o nivel da musica.

		if(block8 == 2)
		{
			musica = 8; 
			PlayerPrefs.SetInt("music", musica); 
			music_name2.text = string.Empty;
			nivel_mus2.text = string.Empty;
			music_name.gameObject.SetActive(true);
			nivel_mus.gameObject.SetActive(true);
			MusicLabel8.text = "Selected"; MusicLabel8.color = new Color32(30, 255, 0, 255);
			MusicLabel1.text = "Select"; MusicLabel1.color = new Color32(255, 90, 0, 255);
			MusicLabel2.text = "Select"; MusicLabel2.color = new Color32(255, 90, 0, 255);
			MusicLabel3.text = "Select"; MusicLabel3.color = new Color32(255, 90, 0, 255);
			MusicLabel4.text = "Select"; MusicLabel4.color = new Color32(255, 90, 0, 255);
			MusicLabel5.text = "Select"; MusicLabel5.color = new Color32(255, 90, 0, 255);
			MusicLabel6.text = "Select"; MusicLabel6.color = new Color32(255, 90, 0, 255);
			MusicLabel7.text = "Select"; MusicLabel7.color = new Color32(255, 90, 0, 255);
			MusicLabel9.text = "Select"; MusicLabel9.color = new Color32(255, 90, 0, 255);
		}

        //DET: Se a musica não estiver desbloqueada mostra o que precisa desbloquear e qual o nivel da musica

		if(block8 != 2)
		{  
			music_name.gameObject.SetActive(false);
			nivel_mus.gameObject.SetActive(false);
			music_name2.text = "Unblocks 750 popularity";
			nivel_mus2.text = "Expert Level - Music 7";
		}
	}
	
	public void music9()
	{
        //DET: Se essa musica está desbloqueada então seta o indice da musica pra 9
        //e troca as cores dos Selects e do seleted.

		if(block9 == 2)
		{
			musica = 9; 
			PlayerPrefs.SetInt("music", musica);
			music_name2.text = string.Empty;
			nivel_mus2.text = string.Empty;
			music_name.gameObject.SetActive(true);
			nivel_mus.gameObject.SetActive(true);
			MusicLabel9.text = "Selected"; MusicLabel9.color = new Color32(30, 255, 0, 255);
			MusicLabel1.text = "Select"; MusicLabel1.color = new Color32(255, 90, 0, 255);
			MusicLabel2.text = "Select"; MusicLabel2.color = new Color32(255, 90, 0, 255);
			MusicLabel3.text = "Select"; MusicLabel3.color = new Color32(255, 90, 0, 255);
			MusicLabel4.text = "Select"; MusicLabel4.color = new Color32(255, 90, 0, 255);
			MusicLabel5.text = "Select"; MusicLabel5.color = new Color32(255, 90, 0, 255);
			MusicLabel6.text = "Select"; MusicLabel6.color = new Color32(255, 90, 0, 255);
			MusicLabel7.text = "Select"; MusicLabel7.color = new Color32(255, 90, 0, 255);
			MusicLabel8.text = "Select"; MusicLabel8.color = new Color32(255, 90, 0, 255);
		}

        //DET: Se a musica não estiver desbloqueada mostra o que precisa desbloquear e qual o nivel da musica

		if(block9 != 2)
		{
			music_name.gameObject.SetActive(false);
			nivel_mus.gameObject.SetActive(false);
			music_name2.text = "Unblocks 900 popularity";
			nivel_mus2.text = "Expert Level - Music 8";
		}
	}


	public void SetDifficultyAmateur()
	{
		// Values 1, 2 and 3 map to the Amateur, Normal and Expert labels drawn in Update.
		dificuldade = 1;
		PlayerPrefs.SetInt("dificuldade", dificuldade);
    }

	public void SetDifficultyNormal()
	{
		dificuldade = 2;
		PlayerPrefs.SetInt("dificuldade", dificuldade);
    }

	public void SetDifficultyExpert()
	{
		dificuldade = 3;
		PlayerPrefs.SetInt("dificuldade", dificuldade);
    }

	public void star1() 
	{
		// Starts loading the "load1" scene, then plays the start click.
		Application.LoadLevel("load1"); 
		click3.GetComponent<AudioSource>().Play(); 
	}

	public void chamardancer()
	{
		// Switches to the dancer panel. Update applies the change on the next frame.
		modo = 1; 
		click1.GetComponent<AudioSource>().Play(); 
    }

	public void chamarmusic()
	{
		// Switches to the music panel. Update applies the change on the next frame.
		modo = 2; 
		click1.GetComponent<AudioSource>().Play(); 
    }

	public void PreviousPersona()
	{
        click2.GetComponent<AudioSource>().Play();
        // Clamped to the range 1 to 3 from the low end, so clicks past the first dancer keep it at
        // 1.
        persona--;
        if (persona <= 1)
		{
				persona = 1;
		}
        PlayerPrefs.SetInt("persona", persona);
	}
        
		

	// Update is called once per frame
	void Update()
	{
        //DET: Se a dificuldade for 1 então mudar o texto pra Amateur e a cor pra verde.

		if(dificuldade == 1)
		{
			// Only 1, 2 and 3 have a label. Any other value leaves the text and colour from the
			// last frame where one of them matched.
			nivel_mus.text = "Amateur";
			nivel_mus.color = Color.green;
		}

        //DET: Se a dificuldade for 2 então mudar o texto pra Normal e a cor pra amarelo.

		if(dificuldade == 2)
		{
			nivel_mus.text = "Normal";
			nivel_mus.color = Color.yellow;
		}

        //DET: Se a dificuldade for 3 então mudar o texto pra Expert e a cor pra magenta.

		if(dificuldade == 3)
		{
			nivel_mus.text = "Expert";
			nivel_mus.color = Color.magenta;
		}

        //DET: Seta o texto com o nome da musica de acordo com o indice salvo

		music_name.text = "Music " + musica;

        //DET: Pega o indice da musica

		musica = PlayerPrefs.GetInt("music");

        //DET: Usa o getInt pra buscar o valor das popularidades salvas e setando a variavel correspondente com o valor.

		pop_ama1 = PlayerPrefs.GetInt("pop_ama"+musica);
		// Keys are built from the song index, e.g. musica 4 reads "pop_ama4", "pop_med4" and
		// "pop_exp4". A key that was never saved reads as 0. The "Music N" label above was written
		// before musica was reloaded, so it shows the previous field value. That only matches when
		// the selectors have written the field and the "music" key together.
		pop_med1 = PlayerPrefs.GetInt("pop_med"+musica);
		pop_exp1 = PlayerPrefs.GetInt("pop_exp"+musica);

        //DET: Usa o getInt pra buscar o valor dos highscore salvos.

        high_am1 = PlayerPrefs.GetInt("high_ama" + musica);
		// Best scores follow the same key scheme, e.g. "high_exp4". All three difficulties are
		// read and shown at once, whatever dificuldade is.
		high_med1 = PlayerPrefs.GetInt("high_med"+musica);
		high_exp1 = PlayerPrefs.GetInt("high_exp"+musica);

        //DET: Escreve o valor das variaveis no texto.

		pop_ama.text = pop_ama1.ToString();
        pop_med.text = pop_med1.ToString();
        pop_exp.text = pop_exp1.ToString();

        high_ama.text = high_am1.ToString();
        high_med.text = high_med1.ToString();
        high_exp.text = high_exp1.ToString();
	
        //DET: Se o bloco de musica estiver bloqueado então o texto do select fica Blocked e com a cor vermelha,
        //isso é verificado para todas as variaveis dos blocos.

		if(block1 == 2)
        {
        }
        else
        {
            // Update rewrites this every frame, so the "Select" or "Selected" text that a selector
            // method writes on a locked song's label is replaced here on the next frame. Unlocked
            // labels are left as the selectors set them.
            MusicLabel1.text = "Blocked";
            MusicLabel1.color = Color.red;
        }
		if(block2 == 2)
        {
        }
        else 
        {
            MusicLabel2.text = "Blocked"; 
            MusicLabel2.color = Color.red;
        }

        if(block3 == 2)
        {
        }
        else
        {
            MusicLabel3.text = "Blocked"; 
            MusicLabel3.color = Color.red;
        }

        if(block4 == 2)
        {
        }
        else 
        {
            MusicLabel4.text = "Blocked"; 
            MusicLabel4.color = Color.red;
        }

        if(block5 == 2)
        {
        }
        else
        {
            MusicLabel5.text = "Blocked"; 
            MusicLabel5.color = Color.red;
        }

        if(block6 == 2)
        {
        }
        else
        {
            MusicLabel6.text = "Blocked"; 
            MusicLabel6.color = Color.red;
        }

        if(block7 == 2)
        {
        }
        else
        {
            MusicLabel7.text = "Blocked";
            MusicLabel7.color = Color.red;
        }

        if(block8 == 2)
        {
        }
        else 
        {
            MusicLabel8.text = "Blocked"; 
            MusicLabel8.color = Color.red;
        }

        if(block9 == 2)
        {
        }
        else
        {
            MusicLabel9.text = "Blocked"; 
            MusicLabel9.color = Color.red;
        }

        //DET: Se a musica for 1 então mostra apenas o seleted 1, de todos os outros modos não mostra (feito o mesmo com os demais)

		if(musica == 1)
		{
		// This inner if has no braces and the else belongs to the outer if. When musica matches
		// but block1 is not 2, neither branch runs and the icon keeps whatever state it already
		// had. The same shape repeats for icons 2 to 9.
		if(block1 == 2)
			MusicIcon1.gameObject.SetActive(true);
		}
		else
		{
			MusicIcon1.gameObject.SetActive(false);
		}

		if(musica == 2)
		{
		    if(block2 == 2)
			MusicIcon2.gameObject.SetActive(true);
		}
		else
		{
			MusicIcon2.gameObject.SetActive(false);
		}

		if(musica == 3)
		{
		    if(block3 == 2)
			MusicIcon3.gameObject.SetActive(true);
		}
		else
		{
			MusicIcon3.gameObject.SetActive(false);
		}

		if(musica == 4)
		{
		if(block4 == 2)
			MusicIcon4.gameObject.SetActive(true);
		}
		else
		{
			MusicIcon4.gameObject.SetActive(false);
		}

		if(musica == 5)
		{
		if(block5 == 2)
			MusicIcon5.gameObject.SetActive(true);
		}
		else
		{
			MusicIcon5.gameObject.SetActive(false);
		}

		if(musica == 6)
		{
		if(block6 == 2)
			MusicIcon6.gameObject.SetActive(true);
		}
		else
		{
			MusicIcon6.gameObject.SetActive(false);
		}

		if(musica == 7)
		{
		if(block7 == 2)
			MusicIcon7.gameObject.SetActive(true);
		}
		else
		{
			MusicIcon7.gameObject.SetActive(false);
		}

		if(musica == 8)
		{ 
		if(block8 == 2)
			MusicIcon8.gameObject.SetActive(true);
		}
		else
		{
			MusicIcon8.gameObject.SetActive(false);
		}

		if(musica == 9)
		{
		if(block9 == 2)
			MusicIcon9.gameObject.SetActive(true);
		}
		else
		{
			MusicIcon9.gameObject.SetActive(false);
		}

        //DET: Se o modo for 1 mostra a parte da danca

		if(modo == 1)
		{
			// Mode 1 shows the dancer and hero panels, and mode 2 shows the music panel. Any other
			// value hides all three.
			dancer.gameObject.SetActive(true);
			hero.gameObject.SetActive(true);
		}
		else
		{
			dancer.gameObject.SetActive(false);
			hero.gameObject.SetActive(false);
		}

        //DET: Se o modo for 2 mostra a parte da musica

		if(modo == 2)
		{
			music.gameObject.SetActive(true);
		}
		else
		{
			music.gameObject.SetActive(false);
		}

        //DET: De acordo com a persona selecionada mostrar o personagem e mudar o seu nome

        if (persona == 1)
        { 
            // Each model is hidden unless its number matches. name1 is only written for 1, 2 or 3,
            // so for any other value it keeps the last name shown.
            PersonaModel1.gameObject.SetActive(true);
            name1.text = "YangChan";
        }
        else
        {
            PersonaModel1.gameObject.SetActive(false);
        }


        if (persona == 2)
        { 
            PersonaModel2.gameObject.SetActive(true);
            name1.text = "XiaoYao";
        }
        else
        {
            PersonaModel2.gameObject.SetActive(false);
        }


        if (persona == 3)
        {
            PersonaModel3.gameObject.SetActive(true);
            name1.text = "CanCan";
        }
        else
        {
            PersonaModel3.gameObject.SetActive(false);
        }
	 
	}
}
