/*
 * Xunit tests that run the game's scripts on the stub engine. Each test builds scenes with Jogo,
 * Vazia or the Cenas helpers, gives input with Motor.Tecla and Motor.Clicar, moves time on with
 * Quadros or Motor.Esperar, and then checks statics of the game's classes, PlayerPrefs values and
 * the objects still alive. Base resets the engine, the saves and every writable static before each
 * test, so a test can set data fields or saves before it builds a scene. Many tests check several
 * stages in a row, so each check relies on the state the earlier steps left behind.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 12, 13 and 15 to 20: lives, tutorial, language, scores, sound, clocks, effects, personagem.</summary>
public class TestesGerais : Base
{
	static Text Texto () { return Cenas.Texto ("texto", 0, 0); }

	[Fact]
	public void Vidas_voltam_com_a_espera_e_ficam_entre_0_e_99 ()
	{
		// This save is made before Jogo builds the title, so it is already there on the first
		// frame.
		PlayerPrefs.SetInt ("faseMaximaJogada", 3);
		Jogo ();
		// The waiting clock is added by hand, with a Text on the same object that shows its
		// seconds.
		var espera = Cenas.Obj ("reloginho", 0, 0).AddComponent<reloginho> ();
		espera.segundos = espera.gameObject.AddComponent<Text> ();
		GameObject seta = Achar ("btnAdianto");
		Image img = seta.GetComponent<Image> ();
		Collider2D col = seta.GetComponent<Collider2D> ();
		Motor.Tecla ("b");
		Quadros ();
		Assert.Equal (0, data.vida);
		Assert.Equal (0, PlayerPrefs.GetInt ("vid"));
		Assert.Equal (60, relogio.contador);
		Assert.False (img.enabled);
		Assert.False (col.enabled);
		// At 12.5 s into the wait the label still shows 01 and no life has come back. After 0.6 s
		// more, 13.1 s in all, there is one life again. The two waits bracket the moment of the
		// refill.
		Motor.Esperar (12.5f);
		Assert.Equal (0, data.vida);
		Assert.Equal ("01", espera.segundos.text);
		Motor.Esperar (0.6f);
		Assert.Equal (1, data.vida);
		Assert.Equal (1, PlayerPrefs.GetInt ("vid"));
		// The 13.1 s of waiting plus the first frame put the wait clock's count between 13 and 14.
		Assert.InRange (reloginho.contador, 13, 14);
		Assert.True (img.enabled);
		// Pressing b and then a, each with its own frame, must leave exactly one life.
		Motor.Tecla ("b");
		Quadros ();
		Motor.Tecla ("a");
		Quadros ();
		Assert.Equal (1, data.vida);
		// This value is out of range on purpose. One frame later it is held to 99, the upper bound
		// in the test's name.
		data.vida = 150;
		Quadros ();
		Assert.Equal (99, data.vida);
	}

	[Fact]
	public void Tutorial_liga_e_desliga_e_na_fase_1_segura_o_tiro_ate_as_dicas_acabarem ()
	{
		Jogo ();
		GameObject ok = Achar ("ok");
		Assert.True (ok.activeSelf);
		// Each click at 112,264 flips data.fazerTutorial, the ok mark and the save together. Two
		// clicks bring all three back to 1.
		Motor.Clicar (112, 264);
		Assert.Equal (0, data.fazerTutorial);
		Assert.False (ok.activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("fazerTutorial"));
		Motor.Clicar (112, 264);
		Assert.Equal (1, data.fazerTutorial);
		Assert.True (ok.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("fazerTutorial"));

		// English is chosen before the stage loads, so the first hint is checked in that language.
		data.idioma = 1;
		Motor.Carregar ("fase 1");
		Motor.Esperar (3);
		var t = Achar ("tutorial").GetComponent<tutorial> ();
		Assert.Equal ("Hello!!!\tYour goal is to launch the ball inside the tube", t.UiText.text);
		Assert.False (t.mira.activeSelf);
		// A click while the hints still show makes no Player object. After 10.5 s more the hints
		// are over and the aim is back, so the same click then fires.
		Motor.Clicar (688, 312);
		Assert.Null (GameObject.FindGameObjectWithTag ("Player"));
		Motor.Esperar (10.5f);
		Assert.True (t.mira.activeSelf);
		Assert.False (tutorial.tutorialAtivo);
		Motor.Clicar (688, 312);
		Assert.NotNull (GameObject.FindGameObjectWithTag ("Player"));
	}

	[Fact]
	public void Idioma_troca_com_p_e_textos_e_imagens_seguem ()
	{
		Jogo ();
		string[] rotulos = { "txtStart", "painelModoNormal", "txtTutorial", "btnJogarTutorial" };
		SpriteRenderer bandeira = Achar ("bandeira").GetComponent<SpriteRenderer> ();
		Assert.Equal ("Começar", Achar ("txtStart").GetComponent<Text> ().text);
		// From 3 the key p steps to 4 and saves it. From 9 it goes back to 0. Together these cover
		// the step and the wrap.
		data.idioma = 3;
		Motor.Tecla ("p");
		Quadros ();
		Assert.Equal (4, data.idioma);
		Assert.Equal (4, PlayerPrefs.GetInt ("idioma"));
		Assert.Equal (new[] { "начало", "нормальный", "инструкции", "учебник" }, rotulos.Select (n => Achar (n).GetComponent<Text> ().text));
		Assert.Equal ("bandeira4", bandeira.sprite.name);
		data.idioma = 9;
		Motor.Tecla ("p");
		Quadros ();
		Assert.Equal (0, data.idioma);
		Assert.Equal (0, PlayerPrefs.GetInt ("idioma"));
		Assert.Equal ("bandeira0", bandeira.sprite.name);

		data.idioma = 1;
		Motor.Carregar ("fase 2");
		GameObject menu = Cenas.Obj ("menu", 0, 0);
		Cenas.Rotulo (menu, "txtStart");
		Quadros ();
		Assert.Equal ("Stage 2", Achar ("nomeFase").GetComponent<Text> ().text);
		Assert.Equal ("", menu.GetComponent<Text> ().text);
	}

	[Fact]
	public void Placar_mostra_estrelas_tempo_e_rank_e_fecha_em_tres_segundos ()
	{
		// These saves give one star, a record time of 5 and a last time of 6 for the title to
		// show.
		PlayerPrefs.SetInt ("pFinal1", 1);
		PlayerPrefs.SetFloat ("melhorTempoRecord", 5);
		PlayerPrefs.SetFloat ("melhorTempo", 6);
		Jogo ();
		Assert.True (canvas.tempo > 0);
		// A click at 112,336 opens the score panel, and two frames fill it in. Time per star is 5
		// / 1 = 5, which gives D, between the E for 10 and the C for 4.5 in the rank test below.
		Motor.Clicar (112, 336);
		GameObject painel = Achar ("painelScore");
		Assert.NotNull (painel);
		Quadros (2);
		Assert.Equal ("1", Achar ("txtPontuacao").GetComponent<Text> ().text);
		Assert.Equal ("5", Achar ("txtTempo").GetComponent<Text> ().text);
		Assert.Equal ("D", Achar ("txtRank").GetComponent<Text> ().text);
		// Waiting 3.1 s goes just past the three-second close named in the test.
		Motor.Esperar (3.1f);
		Assert.False (painel.activeSelf);
		// A time of 4 beats the saved record of 5, so the record save changes to 4 within one
		// frame.
		data.melhorTempo = 4;
		Quadros ();
		Assert.Equal (4, PlayerPrefs.GetFloat ("melhorTempoRecord"));

		// While jaHaviaJogado is 1, the last stage number shows and the welcome text is on.
		// Setting it to 0 turns the welcome text off.
		data.ultimaFaseJogadaNumero = 4;
		data.jaHaviaJogado = 1;
		Quadros ();
		Assert.Equal ("4", Achar ("txtNumero").GetComponent<Text> ().text);
		Text bemVindo = Achar ("txtBemVindo").GetComponent<Text> ();
		Assert.True (bemVindo.enabled);
		data.jaHaviaJogado = 0;
		Quadros ();
		Assert.False (bemVindo.enabled);
	}

	[Fact]
	public void Rank_vem_do_tempo_por_estrela_sem_limite_de_byte_e_sem_estrelas_fica_o_anterior ()
	{
		var d = Cenas.Obj ("data", 0, 0).AddComponent<data> ();
		// The rank comes from time divided by stars. 10 / 1 = 10 gives E and 9 / 2 = 4.5 gives C.
		// With 0 stars the rank stays C from the case before, so the order of these cases matters.
		foreach (var (tempo, estrelas, rank) in new[] { (10f, 1, "E"), (9f, 2, "C"), (3f, 0, "C") }) {
			data.melhorTempoRecord = tempo;
			data.estrelasTotalRecord = estrelas;
			d.calculaRank ();
			Assert.Equal (rank, data.melhorRank);
		}
	}

	[Fact]
	public void Som_pedido_toca_numa_fonte_livre_e_um_objeto_toca_o_seu_ao_bater_no_cenario ()
	{
		som s = Cenas.Som ();
		AudioSource[] fontes = s.GetComponents<AudioSource> ();
		Quadros ();
		// To request a sound, set idSom and then toca. The flag goes back to false once the clip
		// sits on a free source.
		som.idSom = 3;
		som.toca = true;
		Quadros (2);
		Assert.False (som.toca);
		Assert.Same (s.efeitos[3], fontes[0].clip);
		Assert.True (fontes[0].isPlaying);
		// Id 10 plays one of clips 10 to 12 at half volume, so the test accepts any of the three.
		som.idSom = 10;
		som.toca = true;
		Quadros ();
		Assert.Contains (fontes[1].clip, s.efeitos.Skip (10).Take (3));
		Assert.Equal (0.5f, fontes[1].volume);

		// A rock with no gravity meets a collider tagged cenario at the same spot. One frame after
		// the floor appears, the rock's own clip is playing.
		var pedra = Cenas.Obj ("pedra", 0, 0);
		var fonte = pedra.AddComponent<AudioSource> ();
		fonte.clip = new AudioClip ("batida", 1);
		pedra.AddComponent<Rigidbody2D> ().gravityScale = 0;
		pedra.AddComponent<BoxCollider2D> ();
		pedra.AddComponent<somIndividual> ();
		Quadros ();
		Cenas.Obj ("chao", 0, 0, null, "cenario").AddComponent<BoxCollider2D> ();
		Quadros ();
		Assert.True (fonte.isPlaying);
		Assert.Equal ("batida", fonte.clip.name);
	}

	[Fact]
	public void Som_espera_uma_fonte_livre_e_o_efeito_13_espera_a_terceira ()
	{
		som s = Cenas.Som ();
		AudioSource[] fontes = s.GetComponents<AudioSource> ();
		// A 2 s clip on id 5 keeps the third source busy after the three requests fill all the
		// sources.
		s.efeitos[5] = new AudioClip ("longo", 2);
		Quadros ();
		foreach (byte id in new byte[] { 1, 4, 5 }) {
			som.idSom = id;
			som.toca = true;
			Quadros ();
		}
		Assert.Equal (new[] { s.efeitos[1], s.efeitos[4], s.efeitos[5] }, fontes.Select (f => f.clip));
		// With every source taken, id 6 stays pending through five frames. It lands on the first
		// source within the next 0.5 s.
		som.idSom = 6;
		som.toca = true;
		Quadros (5);
		Assert.True (som.toca);
		Motor.Esperar (0.5f);
		Assert.False (som.toca);
		Assert.Same (s.efeitos[6], fontes[0].clip);
		// Id 13 waits for the third source only. After 1.5 s the long clip there has ended, and
		// the clip that plays is efeitos[15], not efeitos[13].
		som.idSom = 13;
		som.toca = true;
		Quadros ();
		Assert.True (som.toca);
		Motor.Esperar (1.5f);
		Assert.False (som.toca);
		Assert.Same (s.efeitos[15], fontes[2].clip);
	}

	[Fact]
	public void Musica_segue_o_grupo_da_cena_baixa_com_efeitos_e_um_so_tocador_fica ()
	{
		// There are eighty scenes, the title and c1 to c79, all built by Cenas.Musica, so they
		// differ only in name.
		foreach (string nome in Enumerable.Range (0, 80).Select (i => i == 0 ? "titulo" : "c" + i))
			Motor.Cena (nome, Cenas.Musica);
		// These pairs of scene and expected clip mark the group edges: c10 and c61 share music 2
		// while c62 moves to 3. Each load must leave a single player tagged audio.
		foreach (var (cena, clipe) in new[] { ("titulo", 0), ("c5", 1), ("c10", 2), ("c61", 2), ("c62", 3), ("c79", 4) }) {
			Motor.Carregar (cena);
			Quadros (2);
			var musicas = GameObject.FindGameObjectsWithTag ("audio");
			Assert.Single (musicas);
			AudioSource a = musicas[0].GetComponent<AudioSource> ();
			Assert.Equal ("musica" + clipe, a.clip.name);
			Assert.True (a.isPlaying);
		}
		AudioSource fonte = Achar ("somFundo").GetComponent<AudioSource> ();
		// While effects play, the background volume falls below 0.4. Half a second after they stop
		// it is back between 0.7 and 0.9.
		som.toca = true;
		Quadros (10);
		Assert.True (fonte.volume < 0.4f);
		som.toca = false;
		Motor.Esperar (0.5f);
		Assert.InRange (fonte.volume, 0.7f, 0.9f);
	}

	[Fact]
	public void Relogios_contam_e_o_de_minutos_some_no_zero ()
	{
		var g = Cenas.Obj ("relogio", 0, 0);
		var r = g.AddComponent<relogio> ();
		r.minutos = Texto ();
		r.segundos = Texto ();
		r.objetoRelogio = g;
		data.faseMaximaJogada = 1;
		var espera = Cenas.Obj ("reloginho", 0, 0).AddComponent<reloginho> ();
		espera.segundos = Texto ();
		var hora = Cenas.Obj ("Main Camera", 0, 0).AddComponent<cicloDia> ();
		hora.horas = new[] { Texto (), Texto () };
		var fps = Cenas.Obj ("fps", 0, 0).AddComponent<FPS> ();
		fps.txtFrames = Texto ();
		// The day clock shows system time, so its hour and minute are matched against readings
		// taken before and after the wait, in case the minute turns during it.
		DateTime antes = DateTime.Now;
		Motor.Esperar (5.5f);
		DateTime depois = DateTime.Now;
		Assert.Equal ("00", r.minutos.text);
		Assert.Equal ("54", r.segundos.text);
		Assert.Equal ("04", espera.segundos.text);
		Assert.Contains (hora.horas[0].text, new[] { antes.Hour.ToString ("00"), depois.Hour.ToString ("00") });
		Assert.Contains (hora.horas[1].text, new[] { antes.Minute.ToString ("00"), depois.Minute.ToString ("00") });
		Assert.Equal ("60.00", fps.txtFrames.text);
		// Waiting 56 s more, 61.5 s in all, runs the 60 s count out, and the minute clock hides
		// its object.
		Motor.Esperar (56);
		Assert.False (g.activeSelf);

		// divideMinutos turns 180 s into 3 minutes left, with the count set back to 60.
		relogio.contador = 180;
		r.divideMinutos ();
		Assert.Equal (3, relogio.minutosRestantes);
		Assert.Equal (60, relogio.contador);

		var sol = Cenas.Obj ("sol", 0, 0).AddComponent<cicloDia> ();
		sol.horas = new[] { Texto (), Texto () };
		Light luz = sol.gameObject.AddComponent<Light> ();
		// A sun tilted -30 on x gives full light of 1. With no rotation the light drops to 0.4.
		sol.transform.rotation = Quaternion.Euler (-30, 0, 0);
		Quadros ();
		Assert.Equal (1, luz.intensity);
		sol.transform.rotation = Quaternion.identity;
		Quadros ();
		Assert.Equal (0.4f, luz.intensity);
	}

	[Fact]
	public void Nuvens_entram_nas_fases_andam_e_saem_em_x_9 ()
	{
		// Stage 2 starts with four clouds. After 12 s they have moved right, and at least one is
		// left of -3.5.
		Jogo ("fase 2");
		Func<GameObject[]> nuvens = () => Motor.ObjetosVivos ().Where (g => g.GetComponent<nuvem> ()).ToArray ();
		Assert.Equal (4, nuvens ().Length);
		GameObject uma = nuvens ()[0];
		float x = uma.transform.position.x;
		Motor.Esperar (12);
		Assert.True (uma.transform.position.x > x);
		Assert.Contains (nuvens (), n => n.transform.position.x < -3.5f);
		// Placed just short of 9, the cloud crosses x 9 within a second and is destroyed. Loading
		// the title leaves no clouds.
		uma.transform.position = new Vector3 (8.99f, 0);
		Motor.Esperar (1);
		Assert.False (uma);
		Motor.Carregar ("titulo");
		Quadros ();
		Assert.Empty (nuvens ());
	}

	[Fact]
	public void Efeitos_pulsam_e_os_scripts_pequenos_fazem_a_sua_parte ()
	{
		// Scene a is loaded and b is only registered, so the last load of b shows which objects
		// outlive a scene change.
		Vazia ("a");
		Motor.Cena ("b", () => { });
		var coracao = Cenas.Obj ("coracao", 0, 0).AddComponent<efeitoAumento> ();
		coracao.scalaInicial = new Vector3 (1, 1, 1);
		coracao.scalaFinal = new Vector3 (2, 2, 2);
		coracao.limite = 1;
		coracao.vel = 5;
		var painel = Cenas.Obj ("painelFim", 0, 0).AddComponent<painelFimGame> ();
		painel.scalaInicial = new Vector3 (0.5f, 0.5f);
		painel.scalaFinal = new Vector3 (3, 3);
		painel.limite = 1;
		var seta = new GameObject ("seta", typeof (RectTransform)).AddComponent<seta> ();
		seta.scalaInicial = new Vector3 (-4, 0);
		seta.scalaFinal = new Vector3 (4, 0);
		seta.velocidade = 5;
		seta.limite = 1;
		var marca = Cenas.Sprite ("local", 0, 0).AddComponent<local> ();
		marca.distanciaTrajeto = 0.5f;
		marca.velMovimento = 1;
		var some = Cenas.Obj ("fumaca", 0, 0).AddComponent<destroir> ();
		some.nomeDesteObjeto = "fumaca";
		some.tepoParaDestroir = 0.5f;
		// This object has the same target name but is itself named outra and has no time set, so
		// it must still exist at 0.95 s.
		var fica = Cenas.Obj ("outra", 0, 0).AddComponent<destroir> ();
		fica.nomeDesteObjeto = "fumaca";
		var guardado = Cenas.Obj ("guardado", 0, 0).AddComponent<naoDestroi> ();
		var nome = Cenas.Obj ("nomeFase", 3, 3).AddComponent<posicao> ();
		var tam = Cenas.Obj ("tamanho", 0, 0).AddComponent<tamanho> ();
		tam.escala = new Vector3 (2, 3, 4);
		var bola = Cenas.Obj ("testeBola", 0, 0).AddComponent<teste> ();
		bola.nome = "testeBola";
		var gira = Cenas.Obj ("gira", 0, 0).AddComponent<teste> ();
		var camada = Cenas.Sprite ("camada", 0, 0).AddComponent<sortingLayer> ();
		var cam = Cenas.Obj ("camera", 5, 5).AddComponent<camera> ();
		cam.posX = 1;
		cam.posY = 2;

		// The first checks come at 0.95 s, just under the one-second limit of the pulse effects.
		// The second set comes a second later, after they have turned back.
		Motor.Esperar (0.95f);
		Assert.Equal (1, coracao.transform.localScale.x, 1);
		float grande = painel.transform.localScale.x;
		Assert.True (grande > 1.5f);
		Assert.True (seta.transform.position.x > 3);
		Assert.Equal (-9, seta.transform.position.z);
		Assert.False (marca.rend.enabled);
		Assert.True (marca.transform.localScale.x < 0);
		Assert.False (some);
		Assert.True (fica);
		Assert.Equal (Vector3.zero, nome.transform.position);
		Assert.Equal (new Vector3 (2, 3, 4), tam.transform.localScale);
		Assert.Equal (6.65f, bola.transform.position.x, 1);
		Assert.Equal (284, gira.transform.eulerAngles.z, 0);
		Assert.Equal (-1, camada.sr.sortingOrder);
		Assert.Equal (new Vector3 (1, 2), cam.transform.position);
		// A Player-tagged object appearing turns the local marker's renderer back on.
		Cenas.Obj ("bola", 0, 0, null, "Player");
		Motor.Esperar (1);
		Assert.True (marca.rend.enabled);
		Assert.True (coracao.transform.localScale.x > 1.5f);
		Assert.True (painel.transform.localScale.x < grande);
		Assert.True (seta.transform.position.x < 0);
		// guardado, which has naoDestroi, outlives the load, and fica does not.
		Motor.Carregar ("b");
		Assert.True (guardado);
		Assert.False (fica);
	}

	[Fact]
	public void Personagem_anda_com_o_teclado_carrega_o_pulo_e_some_no_alvo ()
	{
		var p = Cenas.Obj ("personagem", 0, 0);
		var rb = p.AddComponent<Rigidbody2D> ();
		rb.gravityScale = 0;
		p.AddComponent<BoxCollider2D> ();
		var c = p.AddComponent<personagem> ();
		Quadros ();
		Motor.Tecla ("a");
		Quadros ();
		// One frame of key a adds 10 / 60 to the base jump force of 10.
		Assert.Equal (10 + 10 / 60f, c.forcaP, 3);
		Motor.Tecla ("space");
		Quadros ();
		// Space launches with the force built so far, times 30, times 0.02. Releasing it later
		// puts the force back to 10.
		Assert.Equal (c.forcaP * 30 * 0.02f, rb.velocity.y, 3);
		Motor.Tecla ("right");
		Quadros ();
		Assert.True (rb.velocity.x > 0);
		Motor.TeclaSolta ("space");
		Quadros ();
		Assert.Equal (10, c.forcaP);
		// A target tagged acertou at the character's height removes the character within one
		// frame.
		Cenas.Obj ("alvo", 0, p.transform.position.y, null, "acertou").AddComponent<BoxCollider2D> ();
		Quadros ();
		Assert.False (p);
	}
}
