/*
 * Exercises the title scene end to end. Each test seeds or clears PlayerPrefs, starts the game
 * through the Base helpers, then drives it with clicks at screen points, timed waits and frame
 * steps. It then checks the static data fields, saved keys, the loaded scene name and which panels
 * are active. A relaunch is modelled as NovoLancamento, Motor.Reiniciar and Jogo in that order, so
 * keys written between them are what the next start reads. Several clicks change scene only after
 * a wait, which is why Motor.Esperar follows them before the scene name is checked.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 1 to 6: start-up and saves, the title menu, purchase and first-launch panels, level select.</summary>
public class TestesMenu : Base
{
	[Fact]
	public void Primeiro_lancamento_e_os_seguintes_leem_os_saves ()
	{
		// With nothing seeded by this test, the start must fill in defaults (five lives, tutorial
		// on) and write every listed key, with the lives value under "vid".
		Jogo ();
		Assert.Equal (5, data.vida);
		Assert.Equal (1, data.fazerTutorial);
		foreach (string chave in new[] { "pFinal100", "vid", "idioma", "jaHavia", "uFaseJogada", "uFaseJogadaNum", "faseMaximaJogada", "estrelasTotalRecord", "melhorTempoRecord", "fazerTutorial" })
			Assert.True (PlayerPrefs.HasKey (chave), chave);
		Assert.Equal (5, PlayerPrefs.GetInt ("vid"));

		// Seeds scores 3 and 2 for levels 1 and 2 plus other saved values. After the relaunch the
		// in-memory fields must match, and the star total must be their sum, 3 + 2 = 5.
		PlayerPrefs.SetInt ("pFinal1", 3);
		PlayerPrefs.SetInt ("pFinal2", 2);
		PlayerPrefs.SetInt ("vid", 2);
		PlayerPrefs.SetInt ("idioma", 4);
		PlayerPrefs.SetInt ("jaHavia", 1);
		PlayerPrefs.SetInt ("uFaseJogadaNum", 2);
		PlayerPrefs.SetInt ("faseMaximaJogada", 2);
		PlayerPrefs.SetInt ("fazerTutorial", 0);
		NovoLancamento ();
		Motor.Reiniciar ();
		Jogo ();
		// pFinal1 lands at placarFinal[1], so the array is indexed by level number.
		Assert.Equal (3, data.placarFinal[1]);
		Assert.Equal (5, data.estrelasTotal);
		Assert.Equal (2, data.vida);
		Assert.Equal (4, data.idioma);
		Assert.Equal (2, data.ultimaFaseJogadaNumero);
		Assert.Equal (2, data.faseMaximaJogada);
		Assert.Equal (0, data.fazerTutorial);

		// Going to a level and back must not create a second object tagged data, nor recount or
		// reset the loaded totals.
		Motor.Carregar ("fase 1");
		Quadros ();
		Motor.Carregar ("titulo");
		Quadros ();
		Assert.Single (GameObject.FindGameObjectsWithTag ("data"));
		Assert.Equal (5, data.estrelasTotal);
		Assert.Equal (3, data.placarFinal[1]);

		// The star record outlives a launch whose levels sum to less.
		PlayerPrefs.SetInt ("pFinal1", 0);
		NovoLancamento ();
		Motor.Reiniciar ();
		Jogo ();
		// Level 1 now holds 0, so the total is 0 + 2 = 2 while the saved record stays at 5.
		Assert.Equal (2, data.estrelasTotal);
		Assert.Equal (5, data.estrelasTotalRecord);
	}

	[Fact]
	public void Zerar_pontuacao_do_jogo_limpa_todas_as_notas ()
	{
		PlayerPrefs.SetInt ("pFinal7", 3);
		Cenas.Registrar ();
		Motor.Carregar ("titulo");
		var d = Achar ("data").GetComponent<data> ();
		// The flag is a private instance field, so reflection sets it. The next stepped frame is
		// where it takes effect, clearing every score in memory and in PlayerPrefs.
		typeof (data).GetField ("zerarPontuacaoDoJogo", BindingFlags.NonPublic | BindingFlags.Instance).SetValue (d, true);
		Quadros ();
		Assert.All (data.placarFinal, p => Assert.Equal (0, p));
		Assert.Equal (0, PlayerPrefs.GetInt ("pFinal7"));
		Assert.Equal (0, data.estrelasTotal);
	}

	[Fact]
	public void Menu_do_titulo_abre_as_cenas_e_troca_o_idioma ()
	{
		Jogo ();
		// The scene is still titulo right after the click and becomes fase 1 only after the 0.2 s
		// wait.
		Motor.Clicar (400, 336);
		Assert.Equal ("titulo", Application.loadedLevelName);
		Motor.Esperar (0.2f);
		Assert.Equal ("fase 1", Application.loadedLevelName);
		// The continue point loads fase 1 when the last played number is 0, and the recorded level
		// otherwise, here fase 3.
		foreach (int ultima in new[] { 0, 3 }) {
			Motor.Carregar ("titulo");
			data.ultimaFaseJogadaNumero = ultima;
			Quadros ();
			Motor.Clicar (400, 264);
			Motor.Esperar (0.2f);
			Assert.Equal (ultima == 0 ? "fase 1" : "fase 3", Application.loadedLevelName);
		}
		// Each of the three points on this row opens its scene, and a click at (400, 96) in that
		// scene leads back to the title.
		foreach (var (x, cena) in new[] { (160f, "tutorial"), (400f, "creditos"), (640f, "medalhas") }) {
			Motor.Carregar ("titulo");
			Quadros ();
			Motor.Clicar (x, 192);
			Motor.Esperar (0.1f);
			Assert.Equal (cena, Application.loadedLevelName);
			Motor.Clicar (400, 96);
			Motor.Esperar (0.2f);
			Assert.Equal ("titulo", Application.loadedLevelName);
		}
		Quadros ();
		// The language click takes effect at once: idioma becomes 1, is saved, and txtStart is
		// relabelled without loading a scene.
		Motor.Clicar (112, 432);
		Assert.Equal (1, data.idioma);
		Assert.Equal (1, PlayerPrefs.GetInt ("idioma"));
		Assert.Equal ("Start", Achar ("txtStart").GetComponent<Text> ().text);
	}

	[Fact]
	public void Painel_de_compra_abre_e_fecha ()
	{
		Jogo ();
		var d = Achar ("data").GetComponent<data> ();
		Assert.False (d.painelCompra.activeSelf);
		// The panel is inactive on start, opens from one point and closes from another, with no
		// frame step needed in between.
		Motor.Clicar (688, 432);
		Assert.True (d.painelCompra.activeSelf);
		Motor.Clicar (400, 144);
		Assert.False (d.painelCompra.activeSelf);
	}

	[Fact]
	public void Painel_do_primeiro_acesso_aparece_so_na_primeira_vez ()
	{
		// Clearing every key is what makes this a first access and brings up the panel.
		PlayerPrefs.DeleteAll ();
		Jogo ();
		GameObject painel = Achar ("painelInformaModoJogo");
		Assert.True (painel.activeSelf);
		Motor.Clicar (400, 336);
		Motor.Esperar (0.2f);
		// Unity's bool test on a GameObject is false once it is destroyed, so dismissing removes
		// the panel rather than hiding it, and primeiroAcesso is stored as 1.
		Assert.False (painel);
		Assert.Equal ("titulo", Application.loadedLevelName);
		Assert.Equal (1, PlayerPrefs.GetInt ("primeiroAcesso"));
		GameObject obj = Achar ("btnStart").GetComponent<btnStart> ().obj;
		Assert.False (obj.activeSelf);
		// The btnStart target stays inactive on the frame of the click and turns on only after the
		// delay.
		Motor.Clicar (688, 336);
		Assert.False (obj.activeSelf);
		Motor.Esperar (0.2f);
		Assert.True (obj.activeSelf);
		NovoLancamento ();
		Motor.Reiniciar ();
		Jogo ();
		// The saved primeiroAcesso keeps the panel from being created on the next launch.
		Assert.Null (Achar ("painelInformaModoJogo"));
	}

	[Fact]
	public void Selecao_de_fase_mostra_e_salva_as_estrelas_e_abre_so_com_vida ()
	{
		PlayerPrefs.SetInt ("pFinal1", 3);
		PlayerPrefs.SetInt ("pFinal2", 1);
		Jogo ();
		// Level 2's score is changed in memory after start. After 0.6 s its button shows two lit
		// stars and one empty slot, and writes 2 back to pFinal2.
		data.placarFinal[2] = 2;
		Motor.Esperar (0.6f);
		btnSelecaoFase f1 = Achar ("fase1").GetComponent<btnSelecaoFase> (), f2 = Achar ("fase2").GetComponent<btnSelecaoFase> ();
		Assert.All (f1.estrelasAcessas, e => Assert.True (e.activeSelf));
		Assert.All (f1.estrelasPainelVazio, e => Assert.False (e.activeSelf));
		Assert.Equal (new[] { true, true, false }, f2.estrelasAcessas.Select (e => e.activeSelf));
		Assert.Equal (new[] { false, false, true }, f2.estrelasPainelVazio.Select (e => e.activeSelf));
		Assert.Equal (2, PlayerPrefs.GetInt ("pFinal2"));
		// With no lives the level button leaves the title in place; with one life the same click
		// loads fase 2 at once.
		data.vida = 0;
		Motor.Clicar (256, 96);
		Motor.Esperar (0.1f);
		Assert.Equal ("titulo", Application.loadedLevelName);
		data.vida = 1;
		Motor.Clicar (256, 96);
		Assert.Equal ("fase 2", Application.loadedLevelName);
	}

	[Fact]
	public void Fase_n_destrava_com_tres_estrelas_por_fase_anterior_ou_ja_alcancada ()
	{
		Jogo ();
		// Returns the lock object of level n's selection button.
		GameObject Cadeado (int n) => Achar ("fase" + n).GetComponent<btnSelecaoFase> ().bloqueioAtivo;
		Assert.False (Cadeado (1).activeSelf);
		// Level 2 needs 3 stars: a total of 2 keeps it locked and its button does nothing, while 3
		// opens it and leaves level 3 locked.
		data.estrelasTotal = 2;
		Quadros ();
		Assert.True (Cadeado (2).activeSelf);
		Motor.Clicar (256, 96);
		Assert.Equal ("titulo", Application.loadedLevelName);
		data.estrelasTotal = 3;
		Quadros ();
		Assert.False (Cadeado (2).activeSelf);
		Assert.True (Cadeado (3).activeSelf);
		// A reached level opens even without the stars: faseMaximaJogada 4 unlocks level 4 with
		// only 3 stars, but level 5 stays locked.
		data.faseMaximaJogada = 4;
		Quadros ();
		Assert.False (Cadeado (4).activeSelf);
		Assert.True (Cadeado (5).activeSelf);
		Motor.Clicar (544, 96);
		Assert.Equal ("fase 4", Application.loadedLevelName);
	}

	[Fact]
	public void Setas_da_selecao_movem_a_camera_um_passo_por_toque ()
	{
		// The label shows the saved record, 7, not a count of current scores.
		PlayerPrefs.SetInt ("estrelasTotalRecord", 7);
		Jogo ();
		Transform cam = Camera.main.transform;
		float pagina = cam.GetComponent<cameraNaFase> ().larguraPagina;
		// Holding the right arrow for three frames moves the camera one page only. A new click
		// moves a second page, and the left arrow moves back one.
		Motor.Pressionar (736, 24);
		Quadros (3);
		Assert.Equal (pagina, cam.position.x);
		Motor.Soltar ();
		Quadros ();
		Motor.Clicar (736, 24);
		Assert.Equal (2 * pagina, cam.position.x);
		Motor.Clicar (64, 24);
		Assert.Equal (pagina, cam.position.x);
		Assert.Equal ("7", Achar ("quantEstrelas").GetComponent<Text> ().text);
	}
}
