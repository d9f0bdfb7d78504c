/*
 * Keeps game-wide state that lasts across scenes: stars, best times, rank, lives, language, level
 * progress and the title-screen timer, mostly in static fields. Start fills the level scores and
 * other values from PlayerPrefs, or stores the current values as defaults when a key is missing.
 * It then sums stars once and may wipe the scores. Each frame it updates the records and rank,
 * spawns clouds in level scenes, handles the escape, lives and language keys, and tracks the
 * highest level. A repeating invoke refreshes the random values that the two cloud methods read.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class data : MonoBehaviour{
	
	GameObject[] copias;
	/// <summary>
	/// Per-level scores of 0 to 3 stars, 101 entries, each saved under "pFinal" plus its index.
	/// </summary>
	public static byte[] placarFinal;
	public static int estrelasTotal;
	static public float melhorTempo;
	static public string melhorRank;

	public static int estrelasTotalRecord;
	public static float melhorTempoRecord;

	public static byte somaApenasUmaVez;
    public int resultado1;
    public int resultado2;

	public GameObject painelCompra;
	public static bool painelCompraAtivo;

	public static bool mexerCenarioAtivo;
	public static string ultimaFaseJogada;
	public static int ultimaFaseJogadaNumero;

	public static int faseMaximaJogada;
	public static byte vida;
	public static int jaHaviaJogado;
	public static byte curtiu;
	public static byte idioma;
	public static bool gameOver;
	public static byte fazerTutorial;
	/// <summary>
	/// When ticked, Start wipes the star totals, the best times and every level score, after they
	/// are loaded and summed.
	/// </summary>
	[SerializeField] private bool zerarPontuacaoDoJogo;



	public float tempo;
	public static int primeiroAcesso;

 	public byte random;
	public float randomPosicaoY;
	public float randomPosX,randomPosY;
	public static bool nuvensAtivas;
	public GameObject[] nuvem;
    public float tempoNuvem;

    public void Awake ()
    {
		// If another "data" object already exists, this new copy is destroyed so the kept one
		// survives scene loads.
		copias = GameObject.FindGameObjectsWithTag ("data");
		if(copias.Length > 1)
			Destroy(gameObject);

		DontDestroyOnLoad(gameObject);
		// This runs even on a duplicate that is being destroyed, so every scene that brings one
		// lets the initial clouds be placed again.
		nuvensAtivas = false;
	}
	
	 // Use this for initialization
	 public void Start ()
     {
        // The array must exist before saves fills it and somaEstrelas reads it, so this allocation
        // comes first.
        placarFinal = new byte [101];
        // The first call comes after 0.01 s, then every 3 s.
        InvokeRepeating("nuvemAleatorio", 0.01f, 3);
        // This runs before saves loads jaHaviaJogado and "vid", so 5 lives are stored only when no
        // "vid" key exists yet; otherwise the stored count replaces them.
        vidaInicial();
        tempoNuvem = 0;
        saves ();
		somaEstrelas ();
		// Runs after the sum, so a wipe also clears the total just summed.
		zerarGeral (zerarPontuacaoDoJogo);
    }
	 // Update is called once per frame
	 public void Update ()
     {
		melhoresPontuacoes  ();
        nuvensIniciais();
        nuvens();
        sair();
        vidas  ();
        tiraVIdaDaVida();
        mudaIdioma  ();
		faseMaxima();
		contaTempo();
		painelCompra.SetActive(painelCompraAtivo);
	}
	
	public void sair(){
		
		if (Input.GetKeyDown ("escape")){
			canvas.painelSairAtivo = true;
			// Opening the exit panel also freezes game time.
			Time.timeScale = 0;
		}	
	}
	public void vidas(){
		
		if (vida < 0)
			vida = 0;
		else if (vida > 99)
			vida = 99;
	}



    public void vidaInicial()
    {

    if (jaHaviaJogado  == 0)
        vida = 5;

    }


    public void tiraVIdaDaVida()
    {
        // The "a" and "b" keys set the life count directly and store it at once.
        if (Input.GetKeyDown("a"))
        {
		    vida = 1;
			PlayerPrefs.SetInt("vid", vida);
		}
		else if (Input.GetKeyDown("b"))
        {
            relogio.contador = 60;
		    vida = 0;
			PlayerPrefs.SetInt("vid", vida);
        }
        else if ( vida == 0 &&  reloginho.contador <= 0.99999f)
        {
            reloginho.contador = faseMaximaJogada * 2 +8;
		    vida = 1;
			PlayerPrefs.SetInt("vid", vida);
		}
	}
	
    public void mudaIdioma (){

		if (Input.GetKeyDown ("p")){
			idioma ++; 
			PlayerPrefs.SetInt("idioma" , idioma);
		}
		// Pressing "p" at 9 makes 10, which wraps to 0 and is saved in the same call, so languages
		// run 0 to 9.
		if(idioma > 9){
			idioma = 0; 
			PlayerPrefs.SetInt("idioma" , idioma);
		}
	}
	
	public void faseMaxima(){
		// The highest level only ever grows, and it is saved each time it does.
		if (ultimaFaseJogadaNumero > faseMaximaJogada) {
			faseMaximaJogada = ultimaFaseJogadaNumero;
			PlayerPrefs.SetInt ("faseMaximaJogada", faseMaximaJogada);
		}
	}
		
		
	/// <summary>
	/// The static flag limits the sum to once per run, so a scene reload does not add stars again.
	/// Level scores outside 1 to 3 add nothing.
	/// </summary>
	public void somaEstrelas(){
		if(somaApenasUmaVez == 0 ){
			somaApenasUmaVez = 1;
			// For example, scores of 3, 0 and 2 add 5 stars.
			for (byte c = 0 ; c < placarFinal.Length ; c++){
			
				if(placarFinal[c] == 1)
					estrelasTotal++;
				else if(placarFinal[c] == 2)
					estrelasTotal +=2;
				else if(placarFinal[c] == 3)
					estrelasTotal +=3;
			}
		}
	}
	
	public void zerarGeral (bool zerar){
		if (zerar) {
			// Each pass zeroes one level score and its key. The totals and records are rewritten
			// as zeros on every pass, and primeiroAcesso and the last level name are stored as
			// they are.
			for (byte c = 0; c < placarFinal.Length; c++) {
				estrelasTotal = 0;
				estrelasTotalRecord = 0;
				melhorTempo = 0;
				melhorTempoRecord = 0;

				

				PlayerPrefs.SetFloat ("melhorTempo", melhorTempo);
				PlayerPrefs.SetFloat ("melhorTempoRecord", melhorTempoRecord);
				PlayerPrefs.SetInt ("estrelasTotal", estrelasTotal);
				PlayerPrefs.SetInt ("estrelasTotalRecord", estrelasTotalRecord);
				PlayerPrefs.SetInt ("primeiroAcesso", primeiroAcesso);
				PlayerPrefs.SetString ("uFaseJogada", ultimaFaseJogada);

				placarFinal [c] = 0;
				PlayerPrefs.SetInt ("pFinal" + c, placarFinal [c]);
			}
		}
	}
	
	/// <summary>
	/// Rank comes from best time per star: for example 3 seconds gives 300, and over 2 stars 300/2
	/// = 150, which is "S++".
	/// </summary>
	public void calculaRank (){
		
		// The cast applies before the multiply, so a record of 2.7 s gives 200, not 270.
		resultado1 = (int) melhorTempoRecord * 100;
		
		// With no star record, resultado2 keeps its last value, which starts at 0 and gives "S++".
		if (estrelasTotalRecord > 0)
		resultado2 = resultado1/ estrelasTotalRecord;
	
	    if (resultado2 <= 200)	melhorRank ="S++";
		if (resultado2 > 200 && resultado2 <= 240) melhorRank = "S+"; 
		if (resultado2 > 240 && resultado2 <= 280) melhorRank = "S";
		if (resultado2 > 280 && resultado2 <= 320) melhorRank = "A++";
		if (resultado2 > 320 && resultado2 <= 360) melhorRank = "A+";
		if (resultado2 > 360 && resultado2 <= 400) melhorRank = "A";
		if (resultado2 > 400 && resultado2 <= 440 ) melhorRank = "B";
		if (resultado2 > 440 && resultado2 <= 480) melhorRank = "C";
		if (resultado2 > 480 && resultado2 <= 520 ) melhorRank = "D";
		// The ranges meet without gaps or overlaps, so exactly one rank is set.
		if (resultado2 > 520) melhorRank = "E";
	
	}
		
	
	public void  nuvens (){
	    // Clouds appear only when the scene is not one of these four names and its build index is
	    // below 62. With random from 0 to 9 they come every 2 to 11 seconds.
	    if(Application.loadedLevelName !="gameOver" && Application.loadedLevelName != "titulo" &&  Application.loadedLevelName !="tutorial" && Application.loadedLevelName !="medalhas"  && Application.loadedLevel < 62){
		    tempoNuvem += Time.deltaTime;
			if(tempoNuvem >= 2 + random){
				tempoNuvem = 0;
				// Values 0-2 pick nuvem[0], 3-4 nuvem[1], 5-7 nuvem[2] and 8-9 nuvem[3], each
				// spawned at x = -9.
				if(random>=0 && random < 3)
					Instantiate(nuvem[0] , new Vector3(-9, randomPosicaoY, 0) , nuvem[0].transform.rotation );
				else if(random>=3  && random < 5)
					Instantiate(nuvem[1] , new Vector3(-9, randomPosicaoY, 0) , nuvem[1].transform.rotation );
				else if(random>=5  && random < 8)
					Instantiate(nuvem[2] , new Vector3(-9, randomPosicaoY, 0) , nuvem[2].transform.rotation );
				else 
					Instantiate(nuvem[3] , new Vector3(-9, randomPosicaoY, 0) , nuvem[3].transform.rotation );
				}
			}
		}
		
		public void nuvensIniciais(){
			
            if(Application.loadedLevelName !="gameOver" &&  Application.loadedLevelName !="titulo"   &&  Application.loadedLevelName !="tutorial" && Application.loadedLevelName !="medalhas"  && Application.loadedLevel < 62  && nuvensAtivas == false){
				// The static flag lets the four starting clouds be placed only once until an Awake
				// clears it.
				nuvensAtivas = true;
				// The loop runs once. All four clouds take nuvem[0]'s rotation.
				for (byte cont=0;cont < 1; cont ++){
					Instantiate( nuvem[0], new Vector3(randomPosX +1, randomPosX +1, 0) , nuvem[0].transform.rotation );
					Instantiate( nuvem[1], new Vector3(randomPosY -3, randomPosY +2,   0) , nuvem[0].transform.rotation );
					Instantiate( nuvem[2], new Vector3(randomPosX +3, randomPosY -3, 0) , nuvem[0].transform.rotation );
					Instantiate( nuvem[3], new Vector3(randomPosY +2, randomPosX -1, 0) , nuvem[0].transform.rotation );
				}
			}
		}
		
		 public void nuvemAleatorio(){
			
			if(Application.loadedLevelName !="gameOver" &&  Application.loadedLevelName !="titulo" &&  Application.loadedLevelName !="tutorial"  && Application.loadedLevelName !="medalhas" && Application.loadedLevel < 62 ){
				// The integer max is exclusive, so this gives 0 to 9.
				random = (byte)Random.Range(0,10);
				randomPosicaoY =  Random.Range(-5f,5f);
				randomPosX =  Random.Range(-7f,7f);
				randomPosY =  Random.Range(-4f,4f);
				
			}
		}
		
		 public void melhoresPontuacoes(){
			
			if(estrelasTotal > estrelasTotalRecord){
				estrelasTotalRecord = estrelasTotal;
				PlayerPrefs.SetInt ("estrelasTotalRecord", estrelasTotalRecord);
				
			}
			// The time record is replaced when the current best time is lower, but only while the
			// star total matches or beats the star record.
			if( !(melhorTempo >= melhorTempoRecord) && estrelasTotal >= estrelasTotalRecord){
				melhorTempoRecord = melhorTempo;
				PlayerPrefs.SetFloat ("melhorTempoRecord", melhorTempoRecord);
				print(melhorTempo);
			}
			// A zero record counts as unset and takes the current best time.
			if(melhorTempoRecord == 0 )
			melhorTempoRecord =  melhorTempo;
			calculaRank();
		}
		
		
		 public void  contaTempo (){
			// Time on the title screen adds up and is passed to canvas each frame.
			if(Application.loadedLevelName == "titulo"){
				tempo += Time.deltaTime;
				canvas.tempo =  tempo;
			}
		}
		
		
		 public void saves()
        {
		   			 
			// Stored ints are cast to byte, so values above 255 wrap.
			for (byte cont=0;cont < placarFinal.Length; cont ++){
				if (PlayerPrefs.HasKey ("pFinal"+cont))
					placarFinal [cont] = (byte)PlayerPrefs.GetInt ("pFinal"+cont);
				else
					PlayerPrefs.SetInt ("pFinal"+cont, placarFinal [cont]);
			}
			if (PlayerPrefs.HasKey ("uFaseJogada"))
				ultimaFaseJogada = PlayerPrefs.GetString ("uFaseJogada");
			
			else
				PlayerPrefs.SetString ("uFaseJogada", ultimaFaseJogada);
			
			
		    if (PlayerPrefs.HasKey ("jaHavia"))
				jaHaviaJogado = PlayerPrefs.GetInt ("jaHavia");
			
			else
				PlayerPrefs.SetInt ("jaHavia", jaHaviaJogado);
			
			if (PlayerPrefs.HasKey ("uFaseJogadaNum"))
				ultimaFaseJogadaNumero = PlayerPrefs.GetInt ("uFaseJogadaNum");
			
			else
				PlayerPrefs.SetInt ("uFaseJogadaNum", ultimaFaseJogadaNumero);
			
			if (PlayerPrefs.HasKey ("vid"))
				vida = (byte)PlayerPrefs.GetInt ("vid");
			
			else
				PlayerPrefs.SetInt ("vid", vida);
			
			if (PlayerPrefs.HasKey ("idioma"))
				idioma = (byte)PlayerPrefs.GetInt ("idioma");
			
			else
				PlayerPrefs.SetInt ("idioma" , idioma);

			if (PlayerPrefs.HasKey ("curtiu"))
				curtiu = (byte) PlayerPrefs.GetInt ("curtiu");
			
			else
				PlayerPrefs.SetInt ("curtiu" , curtiu);
			
			if (PlayerPrefs.HasKey ("faseMaximaJogada"))
				faseMaximaJogada = PlayerPrefs.GetInt ("faseMaximaJogada");
				
			else
				PlayerPrefs.SetInt ("faseMaximaJogada", faseMaximaJogada);
						
			if (PlayerPrefs.HasKey ("melhorTempo"))
				melhorTempo = PlayerPrefs.GetFloat ("melhorTempo");
			
			else
				PlayerPrefs.SetFloat ("melhorTempo", melhorTempo);
			
			if (PlayerPrefs.HasKey ("estrelasTotalRecord"))
				estrelasTotalRecord = PlayerPrefs.GetInt ("estrelasTotalRecord");
			
			else
				PlayerPrefs.SetInt ("estrelasTotalRecord", estrelasTotalRecord);
			
		    if (PlayerPrefs.HasKey ("melhorTempoRecord"))
				melhorTempoRecord  = PlayerPrefs.GetFloat ("melhorTempoRecord");
			
			else
				PlayerPrefs.SetFloat ("melhorTempoRecord", melhorTempoRecord);
			
			if (PlayerPrefs.HasKey("fazerTutorial"))
				fazerTutorial  = (byte) PlayerPrefs.GetInt ("fazerTutorial");
			
			else{
				// The tutorial flag defaults to 1 on a first run, while the other missing keys
				// store whatever value the field already has.
				fazerTutorial  = 1;
				PlayerPrefs.SetInt ("fazerTutorial", fazerTutorial);
			}
			



        }
}
