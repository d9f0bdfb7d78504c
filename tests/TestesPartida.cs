/*
 * Plays level scenes through simulated input and checks the shot, scoring, the three chances and
 * failure, the end-of-level buttons and the pause panel. The target and wall points are shared, so
 * a shot can be aimed to hit or to miss. Waits of several seconds let the physics settle before
 * the static canvas, data and canhao fields are read.
 */
using UnityEngine;
using Xunit;

/// <summary>Jobs 7 to 11: a shot, scoring, chances and failure, end-of-level buttons, the exit panel.</summary>
public class TestesPartida : Base
{
	// Screen points of example/'s level scene.
	const float alvoX = 688, alvoY = 312, muroX = 400, muroY = 408;

	[Fact]
	public void Tiro_vira_com_o_segundo_toque_e_acerta_o_cano_com_tres_estrelas ()
	{
		Jogo ("fase 2");
		// The first click fires one ball and spends a chance, taking the count from 3 down to 2.
		Motor.Clicar (304, 432);
		Assert.Single (GameObject.FindGameObjectsWithTag ("Player"));
		Assert.Equal (2, canvas.chances);
		Motor.Esperar (0.2f);
		// Two taps at the target set the aim marker local to (6, 1.5), and the next shot hits the
		// pipe. After 4 s level 2 holds 3 stars, the end panel is up and no ball is left.
		Motor.Clicar (alvoX, alvoY);
		Motor.Clicar (alvoX, alvoY);
		Motor.Clicar (304, 432);
		Assert.Equal (new Vector3 (6, 1.5f, 0), Achar ("local").transform.position);
		Motor.Esperar (4);
		Assert.Equal (3, data.placarFinal[2]);
		Assert.True (Achar ("painelFim").activeSelf);
		Assert.Null (GameObject.FindGameObjectWithTag ("Player"));
	}

	[Fact]
	public void Tres_bolas_no_cenario_mostram_o_fracasso_e_tiram_uma_vida ()
	{
		Jogo ("fase 2");
		// A previous score of 2 is set so the failure can be seen to reset it to 0.
		data.placarFinal[2] = 2;
		// Three shots into the wall, each given 3 s, use every chance. Failure then costs one
		// life, saved at once as vid 4, and shows the failure panel instead of the end panel.
		for (int i = 0; i < 3; i++) {
			Motor.Clicar (muroX, muroY);
			Motor.Esperar (3);
		}
		var ui = Achar ("canvas").GetComponent<canvas> ();
		Assert.True (ui.painelFracasso.activeSelf);
		Assert.False (ui.painelFim.activeSelf);
		Assert.Equal (4, data.vida);
		Assert.Equal (4, PlayerPrefs.GetInt ("vid"));
		Assert.Equal (0, data.placarFinal[2]);
		// After failure a click fires nothing and takes no further life.
		Motor.Clicar (alvoX, alvoY);
		Assert.Null (GameObject.FindGameObjectWithTag ("Player"));
		Assert.Equal (4, data.vida);
	}

	[Fact]
	public void Bola_no_passaro_na_caixa_oculta_ou_no_botao_devolve_a_chance ()
	{
		Jogo ("fase 2");
		// Builds each object the ball reacts to under its name, tagged cano, wiring a passaro for
		// the bird and retagging the others. A ball reaching any of them is gone within 2 s and
		// its chance is given back, so the count is 3 again.
		foreach (string nome in new[] { "Passaro voando", "CAIXA CANO OCULTO", "BOTAO" }) {
			var g = Cenas.Obj (nome, 0, -1.5f, null, "cano");
			g.AddComponent<BoxCollider2D> ().size = new Vector2 (1, 3);
			if (nome == "Passaro voando") {
				var p = g.AddComponent<passaro> ();
				p.col = g.GetComponent<Collider2D> ();
				p.SpriteVivo = Cenas.Obj ("vivo", 0, 0, g.transform);
				p.SpriteMorto = Cenas.Obj ("morto", 0, 0, g.transform);
				p.posicaoInicial = p.posicaoFinal = g.transform.position;
			} else
				g.tag = "Untagged";
			Motor.Clicar (448, 168);
			Motor.Esperar (2);
			Assert.Null (GameObject.FindGameObjectWithTag ("Player"));
			Assert.Equal (3, canvas.chances);
			Object.Destroy (g);
		}
	}

	[Fact]
	public void Bola_que_segue_andando_dez_segundos_depois_de_um_choque_some ()
	{
		Jogo ("fase 2");
		Motor.Clicar (208, 240);
		GameObject bola = GameObject.FindGameObjectWithTag ("Player");
		// Zeroing vel and leaving a tiny drift keeps the ball moving. It must survive 9.8 s and be
		// gone by 10.1 s, bringing totalBolas back to 0.
		bola.GetComponent<bola> ().vel = 0;
		bola.GetComponent<Rigidbody2D> ().velocity = new Vector2 (0.01f, 0);
		Motor.Esperar (9.8f);
		Assert.NotNull (GameObject.FindGameObjectWithTag ("Player"));
		Motor.Esperar (0.3f);
		Assert.Null (GameObject.FindGameObjectWithTag ("Player"));
		Assert.Equal (0, canhao.totalBolas);
	}

	[Fact]
	public void Carregar_uma_fase_a_registra_como_a_ultima_jogada ()
	{
		// Loading fase 3 records it, and after a relaunch its number, its scene name and
		// jaHaviaJogado 1 are read back.
		Jogo ("fase 3");
		Assert.Equal (3, data.ultimaFaseJogadaNumero);
		NovoLancamento ();
		Motor.Reiniciar ();
		Jogo ();
		Assert.Equal (3, data.ultimaFaseJogadaNumero);
		Assert.Equal ("fase 3", data.ultimaFaseJogada);
		Assert.Equal (1, data.jaHaviaJogado);
	}

	[Fact]
	public void Botoes_do_fim_da_fase ()
	{
		Jogo ("fase 2");
		Motor.Clicar (alvoX, alvoY);
		Motor.Esperar (4);
		// After a hit and the end panel, this point loads the next level.
		Motor.Clicar (592, 240);
		Assert.Equal ("fase 3", Application.loadedLevelName);
		// fimGame is forced to bring up the end panel without playing. In fase 3 the same point
		// does not advance, while (208, 144) loads fase 2.
		canvas.fimGame = true;
		Quadros ();
		Motor.Clicar (592, 240);
		Assert.Equal ("fase 3", Application.loadedLevelName);
		Motor.Clicar (208, 144);
		Assert.Equal ("fase 2", Application.loadedLevelName);
		canvas.fimGame = true;
		Quadros ();
		// This point reloads the current level after 0.5 s and clears fimGame.
		Motor.Clicar (208, 240);
		Motor.Esperar (0.5f);
		Assert.Equal ("fase 2", Application.loadedLevelName);
		Assert.False (canvas.fimGame);
		canvas.fimGame = true;
		Quadros ();
		Motor.Clicar (592, 144);
		Motor.Esperar (0.1f);
		Assert.Equal ("titulo", Application.loadedLevelName);
		// Adds a button named reinicio, whose click leads to fase 1 after 0.2 s.
		Cenas.Botao ("reinicio", 0, 3);
		Quadros ();
		Motor.Clicar (400, 384);
		Motor.Esperar (0.2f);
		Assert.Equal ("fase 1", Application.loadedLevelName);
	}

	[Fact]
	public void Painel_de_saida_pausa_e_retoma ()
	{
		Jogo ("fase 2");
		Motor.Esperar (0.5f);
		AudioSource musica = GameObject.FindGameObjectWithTag ("audio").GetComponent<AudioSource> ();
		Assert.True (musica.isPlaying);
		// Escape opens the exit panel, stops time and pauses the music. A click while paused fires
		// nothing and counts no touch on local.
		Motor.Tecla ("escape");
		Quadros ();
		GameObject painel = Achar ("painel");
		Assert.True (painel.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Assert.False (musica.isPlaying);
		Motor.Clicar (alvoX, alvoY);
		Assert.Null (GameObject.FindGameObjectWithTag ("Player"));
		Assert.Equal (0, local.quantToques);
		Quadros (2);
		// painelSairAtivo is false two frames later, while the panel stays up; a second Escape
		// keeps time stopped.
		Assert.False (canvas.painelSairAtivo);
		Motor.Tecla ("escape");
		Quadros ();
		Assert.Equal (0, Time.timeScale);
		// One panel point resumes play, restoring timeScale 1 and hiding the panel. The other
		// point, after a new Escape, ends the application.
		Motor.Clicar (496, 240);
		Quadros (2);
		Assert.False (painel.activeSelf);
		Assert.Equal (1, Time.timeScale);
		Motor.Tecla ("escape");
		Quadros ();
		Motor.Clicar (304, 240);
		Assert.True (Motor.encerrado);
	}
}
