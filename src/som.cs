using UnityEngine;

/// <summary>
/// Sound effect player with three sources; other scripts set idSom and toca to request a sound.
/// </summary>
public class som : MonoBehaviour 
{
	public AudioClip[] cx;

	public AudioSource[] aS;

	public static byte idSom;

	public static bool toca;

	public byte randomSom;

	// Use this for initialization
	void Start () 
	{
		toca = false;
		somAleatorio ();

		// An empty slot means the array is refilled from the components on this object.
		for (byte c = 0; c < 3; c++) 
			if (!aS [c]) { 
				aS = GetComponents<AudioSource> ();
				aS [c].clip = cx [0];
				break;
			}

	    return;
	}

	// Update is called once per frame
	void Update () 
	{
		tocaSom ();
		criarVagaDeSom ();

	    return;
	}

	public void tocaSom()
	{
		bool verdade = true;
		// Each case plays one clip from cx on the first empty slot of aS and clears toca, so a
		// request is served once.
		switch (idSom) 
		{
		    case 0:
			    if(toca == verdade)
			    {
				    // Slots are freed by criarVagaDeSom; if all three are still busy the request
				    // waits with toca set until one frees.
				    for (byte c = 0; c < 3; c++) 
					    if (!aS [c]) 
					    { 
						    // Refetching restores all three components, so the chosen slot is
						    // filled again before Play.
						    aS = GetComponents<AudioSource> ();
						    toca = false;
						    aS [c].clip = cx [0];
						    aS[c].volume = 1;
						    aS [c].Play ();
						    break;
					    }
			    }
            break;

		    case 1:
			    if(toca == verdade)
			    {
				    for (byte c = 0; c < 3; c++) 
					    if (!aS [c]) 
					    { 
						    aS = GetComponents<AudioSource> ();
						    toca = false;
						    aS [c].clip = cx [1];
						    aS[c].volume = 1;
						    aS [c].Play ();
						    break;
					    }
			    }
            break;

		    case 2:
			    if(toca == verdade)
			    {
				    for (byte c = 0; c < 3; c++) 
					    if (!aS [c]) 
					    { 
						    aS = GetComponents<AudioSource> ();
						    toca = false;
						    aS [c].clip = cx [2];

						    // This effect is played quieter than the others.
						    aS[c].volume = 0.3f;
						    aS [c].Play ();
						    break;
					    }
			    }
            break;

		    case 3: 
			    if(toca == verdade)
			    {
				    for (byte c = 0; c < 3; c++) 
					    if (!aS [c]) 
					    { 
						    aS = GetComponents<AudioSource> ();
						    toca = false;
						    aS [c].clip = cx [3];
						    aS[c].volume = 1;
						    aS [c].Play ();
						    break;
					    }
			    }
            break;

		    case 4:
			    if(toca == verdade)
			    {
				    for (byte c = 0; c < 3; c++) 
					    if (!aS [c]) 
					    { 
						    aS = GetComponents<AudioSource> ();
						    toca = false;
						    aS [c].clip = cx [4];
						    aS[c].volume = 1;
						    aS [c].Play ();
						    break;
					    }
			    }
            break;

		    case 5:
			    if(toca == verdade)
			    {
				    for (byte c = 0; c < 3; c++) 
					    if (!aS [c]) 
					    { 
						    aS = GetComponents<AudioSource> ();
						    toca = false;
						    aS [c].clip = cx [5];
						    aS[c].volume = 1;
						    aS [c].Play ();
						    break;
					    }
			    }
            break;


		    case 6:
			    if(toca == verdade)
			    {
				    for (byte c = 0; c < 3; c++) 
					    if (!aS [c]) 
					    { 
						    aS = GetComponents<AudioSource> ();
						    toca = false;
						    aS [c].clip = cx [6];
						    aS[c].volume = 1;
						    aS [c].Play ();
						    break;
					    }
			    }
            break;


		    case 7:
			    if(toca == verdade)
			    {
				    for (byte c = 0; c < 3; c++) 
					    if (!aS [c]) 
					    { 
						    aS = GetComponents<AudioSource> ();
						    toca = false;
						    aS [c].clip = cx [7];
						    aS[c].volume = 1;
						    aS [c].Play ();
						    break;
					    }
			    }
            break;


		    case 8:
			    if(toca == verdade)
			    {
				    for (byte c = 0; c < 3; c++) 
					    if (!aS [c]) 
					    { 
						    aS = GetComponents<AudioSource> ();
						    toca = false;
						    aS [c].clip = cx [8];
						    aS[c].volume = 1;
						    aS [c].Play ();
						    break;
					    }
			    }
            break;
		    case 9:
			    if(toca == verdade)
			    {
				    for (byte c = 0; c < 3; c++) 
					    if (!aS [c]) 
					    { 
						    aS = GetComponents<AudioSource> ();
						    toca = false;
						    aS [c].clip = cx [9];
						    aS[c].volume = 1;
						    aS [c].Play ();
						    break;
					    }
			    }
            break;

		    case 10:
			    if(toca == verdade)
			    {
					// Picks one of three variants, cx 10, 11 or 12, each time this sound is
					// requested.
					somAleatorio ();
					if(randomSom == 0)
					{
						for (byte c = 0; c < 3; c++) 
							if (!aS [c])
							{ 
								toca = false;
								aS = GetComponents<AudioSource> ();
								aS [c].clip = cx [10];
								aS[c].volume = 0.5f;
								aS[c].Play ();
								break;
							}
					}
					else if(randomSom == 1)
					{
						for (byte c = 0; c < 3; c++) 
							if (!aS [c])
							{ 
								toca = false;
								aS = GetComponents<AudioSource> ();
								aS [c].clip = cx [11];
								aS[c].volume = 0.5f;
								aS[c].Play ();
								break;
							}
					}
					else
					{
						for (byte c = 0; c < 3; c++) 
							if (!aS [c])
							{ 
								toca = false;
								aS = GetComponents<AudioSource> ();
								aS [c].clip = cx [12];
								aS[c].volume =0.5f;
								aS[c].Play ();
								break;
							}
					}

			    }
            break;
		    case 11: // natirê
			    if(toca == verdade)
			    {
				    for (byte c = 0; c < 3; c++) 
					    if (!aS [c]) 
					    { 
						    aS = GetComponents<AudioSource> ();
						    toca = false;
						    aS [c].clip = cx [13];
						    aS[c].volume = 0.5f;
						    aS [c].Play ();
						    break;
					    }
			    }
            break;

		    case 12:
			    if(toca == verdade)
			    {
				    for (byte c = 0; c < 3; c++) 
					    if (!aS [c]) 
					    { 
						    aS = GetComponents<AudioSource> ();
						    toca = false;
						    aS [c].clip = cx [14];
						    aS[c].volume = 0.5f;
						    aS [c].Play ();
						    break;
					    }
			    }
            break;

		    case 13:
			    // This sound uses only the third slot, so it waits for that one specific source to
			    // be free.
			    if(toca == verdade && !aS [2])
			    {
				    aS = GetComponents<AudioSource> ();
				    toca = false;
				    aS [2].clip = cx [15];
				    aS[2].volume = 0.5f;
				    aS [2].Play ();
			    }
            break;

		    case 14:
			    if(toca == verdade)
			    {
				    for (byte c = 0; c < 3; c++) 
					    if (!aS [c]) 
					    { 
						    aS = GetComponents<AudioSource> ();
						    toca = false;
						    aS [c].clip = cx [16];
						    aS[c].volume = 0.5f;
						    aS [c].Play ();
						    break;
					    }
			    }
            break;

		    case 15:
			    if(toca == verdade)
			    {
				    for (byte c = 0; c < 3; c++) 
					    if (!aS [c]) 
					    { 
						    aS = GetComponents<AudioSource> ();
						    toca = false;
						    aS [c].clip = cx [17];
						    aS[c].volume = 0.5f;
						    aS [c].Play ();
						    break;
					    }
			    }
            break;

		    case 16: //fanfarra de música!
			    if(toca == verdade)
			    {
				    for (byte c = 0; c < 3; c++) 
					    if (!aS [c]) 
					    { 
						    aS = GetComponents<AudioSource> ();
						    toca = false;
						    aS [c].clip = cx [18];
						    aS[c].volume = 0.5f;
						    aS [c].Play ();
						    break;
					    }
			    }
            break;

		    case 17:
			    if(toca == verdade)
			    {
				    for (byte c = 0; c < 3; c++) 
					    if (!aS [c]) 
					    { 
						    aS = GetComponents<AudioSource> ();
						    toca = false;
						    aS [c].clip = cx [19];
						    aS[c].volume = 1;
						    aS [c].Play ();
						    break;
					    }
			    }
            break;
		}
	    return;
	}

	public void somAleatorio()
	{
		// Upper bound is exclusive, so the result is 0, 1 or 2.
		randomSom = (byte)Random.Range (0, 3);
	    return;
	}

	/// <summary>
	/// Clears slots whose source finished playing, making them available to tocaSom.
	/// </summary>
	public void criarVagaDeSom()
	{
		for (byte c = 0; ; c++) 
		{
			for (byte i = 0; i < 3; i++) {
				// c rises by three in one pass of the inner loop, so the outer loop always ends
				// after that pass.
				c++;
				if (aS [i] && !aS [i].isPlaying) 
					aS [i] = null;
			}

			if (c >= 3)
				break;
		}
	    return;
	}
}
