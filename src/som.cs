/*
 * Plays sound effects on request through two static fields: idSom picks the effect and toca asks
 * for it. tocaSom, polled each frame, starts that clip on the first null slot among the first
 * three entries of aS. criarVagaDeSom then nulls each slot whose source has stopped, so it can be
 * taken again. Effect 10 picks one of three clips at random.
 */
using UnityEngine;

public class som : MonoBehaviour 
{
	/// <summary>
	/// Needs at least 20 clips, since the cases reach efeitos[19].
	/// </summary>
	public AudioClip[] efeitos;

	/// <summary>
	/// A null entry marks a free slot; only the first three are used, so the GameObject needs at
	/// least three AudioSource components.
	/// </summary>
	public AudioSource[] aS;

	public static byte idSom;

	/// <summary>
	/// Cleared once a clip is started; somFundo also reads it to lower its music.
	/// </summary>
	public static bool toca;

	public byte randomSom;

	// Use this for initialization
	void Start () 
	{
		// Clears any request already held in the static flag before the first Update.
		toca = false;
		somAleatorio ();

		// If any of the first three slots is null, reloads aS from the components and gives slot c
		// effect 0 as its clip, once.
		for (byte c = 0; c < 3; c++) 
			if (!aS [c]) { 
				aS = GetComponents<AudioSource> ();
				aS [c].clip = efeitos [0];
				break;
			}

	}

	// Update is called once per frame
	void Update () 
	{
		tocaSom ();
		criarVagaDeSom ();

	}

	/// <summary>
	/// Does nothing while toca is false; an idSom above 17 matches no case, so toca stays set.
	/// </summary>
	public void tocaSom()
	{
		// Each case plays one clip from efeitos on the first empty slot of aS and clears toca, so a
		// request is served once.
		switch (idSom) 
		{
		    case 0:
			    // If none of the three slots is free, toca stays true and the same request is
			    // tried again next frame.
			    if(toca)
			    {
				    for (byte c = 0; c < 3; c++) 
					    if (!aS [c]) 
					    { 
						    // Refilling puts every component back into aS, making aS[c] the c-th
						    // AudioSource; criarVagaDeSom, later in the same Update, nulls each
						    // slot not playing, so only the started one stays taken.
						    aS = GetComponents<AudioSource> ();
						    toca = false;
						    aS [c].clip = efeitos [0];
						    aS[c].volume = 1;
						    aS [c].Play ();
						    break;
					    }
			    }
            break;

		    case 1:
			    if(toca)
			    {
				    for (byte c = 0; c < 3; c++) 
					    if (!aS [c]) 
					    { 
						    aS = GetComponents<AudioSource> ();
						    toca = false;
						    aS [c].clip = efeitos [1];
						    aS[c].volume = 1;
						    aS [c].Play ();
						    break;
					    }
			    }
            break;

		    case 2:
			    if(toca)
			    {
				    for (byte c = 0; c < 3; c++) 
					    if (!aS [c]) 
					    { 
						    aS = GetComponents<AudioSource> ();
						    toca = false;
						    aS [c].clip = efeitos [2];

						    // Among effects 0 to 9, only effect 2 plays at 0.3 volume.
						    aS[c].volume = 0.3f;
						    aS [c].Play ();
						    break;
					    }
			    }
            break;

		    case 3: 
			    if(toca)
			    {
				    for (byte c = 0; c < 3; c++) 
					    if (!aS [c]) 
					    { 
						    aS = GetComponents<AudioSource> ();
						    toca = false;
						    aS [c].clip = efeitos [3];
						    aS[c].volume = 1;
						    aS [c].Play ();
						    break;
					    }
			    }
            break;

		    case 4:
			    if(toca)
			    {
				    for (byte c = 0; c < 3; c++) 
					    if (!aS [c]) 
					    { 
						    aS = GetComponents<AudioSource> ();
						    toca = false;
						    aS [c].clip = efeitos [4];
						    aS[c].volume = 1;
						    aS [c].Play ();
						    break;
					    }
			    }
            break;

		    case 5:
			    if(toca)
			    {
				    for (byte c = 0; c < 3; c++) 
					    if (!aS [c]) 
					    { 
						    aS = GetComponents<AudioSource> ();
						    toca = false;
						    aS [c].clip = efeitos [5];
						    aS[c].volume = 1;
						    aS [c].Play ();
						    break;
					    }
			    }
            break;


		    case 6:
			    if(toca)
			    {
				    for (byte c = 0; c < 3; c++) 
					    if (!aS [c]) 
					    { 
						    aS = GetComponents<AudioSource> ();
						    toca = false;
						    aS [c].clip = efeitos [6];
						    aS[c].volume = 1;
						    aS [c].Play ();
						    break;
					    }
			    }
            break;


		    case 7:
			    if(toca)
			    {
				    for (byte c = 0; c < 3; c++) 
					    if (!aS [c]) 
					    { 
						    aS = GetComponents<AudioSource> ();
						    toca = false;
						    aS [c].clip = efeitos [7];
						    aS[c].volume = 1;
						    aS [c].Play ();
						    break;
					    }
			    }
            break;


		    case 8:
			    if(toca)
			    {
				    for (byte c = 0; c < 3; c++) 
					    if (!aS [c]) 
					    { 
						    aS = GetComponents<AudioSource> ();
						    toca = false;
						    aS [c].clip = efeitos [8];
						    aS[c].volume = 1;
						    aS [c].Play ();
						    break;
					    }
			    }
            break;
		    case 9:
			    if(toca)
			    {
				    for (byte c = 0; c < 3; c++) 
					    if (!aS [c]) 
					    { 
						    aS = GetComponents<AudioSource> ();
						    toca = false;
						    aS [c].clip = efeitos [9];
						    aS[c].volume = 1;
						    aS [c].Play ();
						    break;
					    }
			    }
            break;

		    case 10:
			    if(toca)
			    {
					// Picks one of three variants, efeitos 10, 11 or 12, each time this sound is
					// requested.
					somAleatorio ();
					// randomSom 0 plays efeitos[10], 1 plays efeitos[11], and 2 falls to the else
					// branch with efeitos[12].
					if(randomSom == 0)
					{
						for (byte c = 0; c < 3; c++) 
							if (!aS [c])
							{ 
								toca = false;
								aS = GetComponents<AudioSource> ();
								aS [c].clip = efeitos [10];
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
								aS [c].clip = efeitos [11];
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
								aS [c].clip = efeitos [12];
								aS[c].volume =0.5f;
								aS[c].Play ();
								break;
							}
					}

			    }
            break;
		    // From idSom 11 up the clip index is idSom plus 2, since effect 10 takes three clips:
		    // 11 plays efeitos[13] and 17 plays efeitos[19].
		    case 11: // natirê
			    if(toca)
			    {
				    for (byte c = 0; c < 3; c++) 
					    if (!aS [c]) 
					    { 
						    aS = GetComponents<AudioSource> ();
						    toca = false;
						    aS [c].clip = efeitos [13];
						    aS[c].volume = 0.5f;
						    aS [c].Play ();
						    break;
					    }
			    }
            break;

		    case 12:
			    if(toca)
			    {
				    for (byte c = 0; c < 3; c++) 
					    if (!aS [c]) 
					    { 
						    aS = GetComponents<AudioSource> ();
						    toca = false;
						    aS [c].clip = efeitos [14];
						    aS[c].volume = 0.5f;
						    aS [c].Play ();
						    break;
					    }
			    }
            break;

		    case 13:
			    // Unlike the other cases, this one waits for slot 2 alone, even when slot 0 or 1
			    // is free.
			    if(toca && !aS [2])
			    {
				    aS = GetComponents<AudioSource> ();
				    toca = false;
				    aS [2].clip = efeitos [15];
				    aS[2].volume = 0.5f;
				    aS [2].Play ();
			    }
            break;

		    case 14:
			    if(toca)
			    {
				    for (byte c = 0; c < 3; c++) 
					    if (!aS [c]) 
					    { 
						    aS = GetComponents<AudioSource> ();
						    toca = false;
						    aS [c].clip = efeitos [16];
						    aS[c].volume = 0.5f;
						    aS [c].Play ();
						    break;
					    }
			    }
            break;

		    case 15:
			    if(toca)
			    {
				    for (byte c = 0; c < 3; c++) 
					    if (!aS [c]) 
					    { 
						    aS = GetComponents<AudioSource> ();
						    toca = false;
						    aS [c].clip = efeitos [17];
						    aS[c].volume = 0.5f;
						    aS [c].Play ();
						    break;
					    }
			    }
            break;

		    case 16: //fanfarra de música!
			    if(toca)
			    {
				    for (byte c = 0; c < 3; c++) 
					    if (!aS [c]) 
					    { 
						    aS = GetComponents<AudioSource> ();
						    toca = false;
						    aS [c].clip = efeitos [18];
						    aS[c].volume = 0.5f;
						    aS [c].Play ();
						    break;
					    }
			    }
            break;

		    case 17:
			    if(toca)
			    {
				    for (byte c = 0; c < 3; c++) 
					    if (!aS [c]) 
					    { 
						    aS = GetComponents<AudioSource> ();
						    toca = false;
						    aS [c].clip = efeitos [19];
						    aS[c].volume = 1;
						    aS [c].Play ();
						    break;
					    }
			    }
            break;
		}
	}

	public void somAleatorio()
	{
		// The int overload of Random.Range excludes its upper bound, so the result is 0, 1 or 2.
		randomSom = (byte)Random.Range (0, 3);
	}

	public void criarVagaDeSom()
	{
		// The inner loop adds 1 to c three times, so c is 3 after the first pass and the outer
		// loop ends after one sweep over slots 0 to 2.
		for (byte c = 0; ; c++) 
		{
			for (byte i = 0; i < 3; i++) {
				c++;
				// Null slots are skipped and a playing slot keeps its entry; only a stopped source
				// is freed.
				if (aS [i] && !aS [i].isPlaying) 
					aS [i] = null;
			}

			if (c >= 3)
				break;
		}
	}
}
