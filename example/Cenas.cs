/*
 * Builds every scene of the game in code. Registrar gives Motor one builder per scene, in the
 * order titulo, fase 1 to fase 5, tutorial, creditos and medalhas, so their build indices run from
 * 0 to 8. The helpers Obj, Sprite, Caixa, Texto and Botao create, place and parent objects and add
 * colliders. Titulo, Fase and Simples combine them and fill the fields of the game's behaviours. A
 * builder runs when Motor loads its scene, after the objects not kept have been destroyed, and
 * objects meant for copying are set aside with Motor.Prefab.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part: builds each scene from the game's own scripts, with their fields as the scene
/// would set them. Sprites and sounds are blank placeholders with a name.
/// </summary>
public static class Cenas
{
	public static void Registrar ()
	{
		// The order of these calls fixes the indices: titulo is 0 and the levels are 1 to 5, which
		// is the range Program checks before it reads data.placarFinal.
		Motor.Cena ("titulo", Titulo);
		for (int n = 1; n <= 5; n++) {
			// Each pass gets its own copy because the for variable is one variable shared by every
			// pass, so lambdas that captured n itself would all build level 6.
			int fase = n;
			Motor.Cena ("fase " + n, () => Fase (fase));
		}
		Motor.Cena ("tutorial", () => Simples ("txtTutorialRetorno"));
		Motor.Cena ("creditos", () => Simples ("btnVoltar"));
		Motor.Cena ("medalhas", () => Simples ("btnVoltar"));
	}

	/// <summary>
	/// Tag and parent are set before the position, so x and y are world coordinates. z comes from
	/// the parent, or is 0 with none, so a child shares its parent's depth, which the pointer pick
	/// compares: the smallest z wins.
	/// </summary>
	public static GameObject Obj (string nome, float x, float y, Transform pai = null, string tag = "Untagged")
	{
		var g = new GameObject (nome);
		g.tag = tag;
		g.transform.parent = pai;
		g.transform.position = new Vector3 (x, y, pai ? pai.position.z : 0);
		return g;
	}

	public static GameObject Sprite (string nome, float x, float y, Transform pai = null, string tag = "Untagged")
	{
		var g = Obj (nome, x, y, pai, tag);
		g.AddComponent<SpriteRenderer> ().sprite = new Sprite (nome);
		return g;
	}

	/// <summary>
	/// A box of the given size is always added. When that box is a T it is returned; otherwise a
	/// new T is added beside it. For example, Caixa&lt;botoes&gt;(g, 2, 1) gives g a 2 by 1 box and
	/// returns its botoes.
	/// </summary>
	public static T Caixa<T> (GameObject g, float largura, float altura) where T : Component
	{
		var caixa = g.AddComponent<BoxCollider2D> ();
		caixa.size = new Vector2 (largura, altura);
		return caixa as T ?? g.AddComponent<T> ();
	}

	public static Text Texto (string nome, float x, float y, Transform pai = null)
	{
		return Obj (nome, x, y, pai).AddComponent<Text> ();
	}

	public static botoes Botao (string nome, float x, float y, Transform pai = null)
	{
		// Every button gets a 2 by 1 box, so a tap counts within 1 unit sideways and 0.5 unit up
		// or down of its centre; botoes is given the object's name.
		var b = Caixa<botoes> (Sprite (nome, x, y, pai), 2, 1);
		b.nomeObjeto = nome;
		return b;
	}

	public static GameObject Camera ()
	{
		var g = Obj ("Main Camera", 0, 0, null, "MainCamera");
		g.transform.position = new Vector3 (0, 0, -10);
		g.AddComponent<Camera> ();
		return g;
	}

	public static AudioClip[] Clipes (string nome, int quantos, float duracao)
	{
		return Enumerable.Range (0, quantos).Select (i => new AudioClip (nome + i, duracao)).ToArray ();
	}

	public static som Som ()
	{
		var g = Obj ("som", 0, 0);
		var fontes = new[] { g.AddComponent<AudioSource> (), g.AddComponent<AudioSource> (), g.AddComponent<AudioSource> () };
		var s = g.AddComponent<som> ();
		s.efeitos = Clipes ("efeito", 20, 0.5f);
		s.aS = fontes;
		return s;
	}

	/// <summary>The music player; somFundo keeps the first one through scene loads.</summary>
	public static void Musica ()
	{
		var g = Obj ("somFundo", 0, 0, null, "audio");
		g.AddComponent<AudioSource> ();
		g.AddComponent<somFundo> ().musica = Clipes ("musica", 5, 60);
	}

	public static data Data ()
	{
		var g = Obj ("data", 0, 0, null, "data");
		var d = g.AddComponent<data> ();
		// Makes four cloud prefabs. Each sprite gets a nuvem behaviour and is kept out of the
		// scene, so clouds appear only as copies.
		d.nuvem = Enumerable.Range (0, 4).Select (i => {
			var n = Sprite ("nuvem" + i, 0, 0);
			n.AddComponent<nuvem> ();
			return Motor.Prefab (n);
		}).ToArray ();
		d.painelCompra = Sprite ("painelCompra", 0, 0, g.transform);
		d.painelCompra.transform.position = new Vector3 (0, 0, -4);
		Botao ("btnVoltarPainelFG", 0, -2, d.painelCompra.transform);
		return d;
	}

	/// <summary>The exit panel: painelSair shows its panel, which holds the screen block and the two answers.</summary>
	public static painelSair PainelSair ()
	{
		var p = Obj ("painelSair", 0, 0).AddComponent<painelSair> ();
		p.painel = Obj ("painel", 0, 0);
		p.painel.transform.parent = p.transform;
		p.painel.transform.position = new Vector3 (0, 0, -5);
		// The view is 2 · 5 · 800 / 480 ≈ 16.7 by 10 units, so a 20 by 12 box covers the whole
		// screen while the panel is shown.
		Caixa<bloqueioTela> (Obj ("bloqueioTela", 0, 0, p.painel.transform), 20, 12);
		Texto ("txtSair", 0, 2, p.painel.transform).text = "?";
		// The buttons are pulled to z -6, in front of the block at -5, so a tap on them picks the
		// button rather than the block.
		Botao ("btnSim", -2, 0, p.painel.transform).transform.position = new Vector3 (-2, 0, -6);
		Botao ("btnNao", 2, 0, p.painel.transform).transform.position = new Vector3 (2, 0, -6);
		return p;
	}

	public static void Titulo ()
	{
		var cam = Camera ();
		var relogioCiclo = cam.AddComponent<cicloDia> ();
		relogioCiclo.horas = new[] { Texto ("hora", -7, 4.5f), Texto ("minuto", -6, 4.5f) };
		Data ();
		Musica ();
		Som ();

		Rotulo (Botao ("txtStart", 0, 2).gameObject, "txtStart");
		Rotulo (Botao ("painelModoNormal", 0, 0.5f).gameObject, "painelModoNormal");
		Rotulo (Botao ("txtTutorial", -5, -1).gameObject, "txtTutorial");
		Botao ("txtCreditos", 0, -1);
		Botao ("txtConquistas", 5, -1);
		Botao ("btnIdioma", -6, 4);
		Botao ("btnCompra", 6, 4);

		for (int n = 1; n <= 5; n++) {
			// Level buttons sit at x = -9 + 3n, from -6 for level 1 to 6 for level 5. Their three
			// stars start half a unit to the left, at -6.5, -6 and -5.5 for level 1, and the
			// filled and empty stars share the same spots.
			var f = Caixa<btnSelecaoFase> (Sprite ("fase" + n, -9 + 3 * n, -3), 2, 1);
			f.nome = "fase" + n;
			f.estrelasAcessas = Enumerable.Range (0, 3).Select (i => Sprite ("estrela" + i, -9.5f + 3 * n + 0.5f * i, -3.7f, f.transform)).ToArray ();
			f.estrelasPainelVazio = Enumerable.Range (0, 3).Select (i => Sprite ("vazia" + i, -9.5f + 3 * n + 0.5f * i, -3.7f, f.transform)).ToArray ();
			f.bloqueioAtivo = Sprite ("cadeado", -9 + 3 * n, -3, f.transform);
		}

		var score = Caixa<btnScore> (Sprite ("btnScore", -6, 2), 2, 1);
		score.objeto = Obj ("painelScore", 0, 0);
		var melhor = score.objeto.AddComponent<melhorPontuacao> ();
		melhor.txtPontuacao = Texto ("txtPontuacao", -1, 1, score.objeto.transform);
		melhor.txtTempo = Texto ("txtTempo", -1, 0, score.objeto.transform);
		melhor.txtRank = Texto ("txtRank", -1, -1, score.objeto.transform);

		var inicio = Caixa<btnStart> (Sprite ("btnStart", 6, 2), 2, 1);
		inicio.obj = Sprite ("painelModoJogo", 6, 0.5f);
		inicio.painelInformativo = Caixa<painelInformaModoJogo> (Sprite ("painelInformaModoJogo", 0, 0), 20, 12).gameObject;
		inicio.painelInformativo.transform.position = new Vector3 (0, 0, -4.5f);
		var tutorial = Caixa<btnJogarTutorial> (Sprite ("btnJogarTutorial", -6, 0.5f), 2, 1);
		Rotulo (tutorial.gameObject, "txtJogarTutorial");
		tutorial.obj = Sprite ("ok", -5, 0.5f, tutorial.transform);

		var pagina = cam.AddComponent<cameraNaFase> ();
		pagina.quantEstrelas = Texto ("quantEstrelas", 0, 4, cam.transform);
		// The view width in world units: 2 · 5 · 800 / 480 ≈ 16.67, which is the height of 10
		// scaled by the screen's aspect.
		pagina.larguraPagina = 2 * pagina.GetComponent<Camera> ().orthographicSize * UnityEngine.Camera.larguraTela / UnityEngine.Camera.alturaTela;
		foreach (var (nome, x) in new[] { ("btnAtrazo", -7f), ("btnAdianto", 7f) }) {
			var seta = Caixa<botoes> (Obj (nome, x, -4.5f, cam.transform), 1, 1);
			// Reset to z 0 because, as camera children, they started at -10, which would let them
			// win the pointer pick over every panel.
			seta.transform.position = new Vector3 (x, -4.5f, 0);
			seta.nomeObjeto = nome;
			seta.gameObject.AddComponent<Image> ();
			seta.gameObject.AddComponent<botoesDesabilitaSetas> ();
		}

		var telaBoasVindas = Obj ("boasVindas", 0, 0).AddComponent<boasVindas> ();
		telaBoasVindas.txtNumero = Texto ("txtNumero", 3, 4.5f, telaBoasVindas.transform);
		telaBoasVindas.txtBemVindo = Texto ("txtBemVindo", 4, 4.5f, telaBoasVindas.transform);
		telaBoasVindas.txtBemVindo.text = "Bem-vindo!";

		var bandeira = Sprite ("bandeira", -4.5f, 4);
		var textura = bandeira.AddComponent<idiomaTextura> ();
		textura.sr = bandeira.GetComponent<SpriteRenderer> ();
		textura.imagemSprite = Enumerable.Range (0, 10).Select (i => new Sprite ("bandeira" + i)).ToArray ();
		PainelSair ();
	}

	/// <summary>An idioma label on the object's own Text, as the title's buttons and a level's name carry theirs.</summary>
	public static void Rotulo (GameObject g, string nome)
	{
		var rotulo = g.AddComponent<idioma> ();
		rotulo.nome = nome;
		rotulo.txtFrase = g.AddComponent<Text> ();
	}

	public static void Fase (int n)
	{
		Camera ();
		Som ();
		// The end and failure panels are children of the canvas at z -3; canvas switches each on
		// or off every frame from its flags.
		var ui = Obj ("canvas", 0, 0).AddComponent<canvas> ();
		ui.painelFim = Obj ("painelFim", 0, 0, ui.transform);
		ui.painelFim.transform.position = new Vector3 (0, 0, -3);
		Botao ("btnRepetir", -4, 0, ui.painelFim.transform);
		Botao ("btnFasePosterior", 4, 0, ui.painelFim.transform);
		Botao ("btnFaseAnterior", -4, -2, ui.painelFim.transform);
		Botao ("btnMenu", 4, -2, ui.painelFim.transform);
		ui.painelFracasso = Obj ("painelFracasso", 0, 0, ui.transform);
		ui.painelFracasso.transform.position = new Vector3 (0, 0, -3);
		Botao ("btnRepetir", 0, -2, ui.painelFracasso.transform);
		var espera = Obj ("reloginho", 0, 1, ui.painelFracasso.transform).AddComponent<reloginho> ();
		espera.segundos = espera.gameObject.AddComponent<Text> ();
		espera.relogio = espera.gameObject;

		var bola = Caixa<bola> (Sprite ("Bola", 0, 0, null, "Player"), 0.4f, 0.4f);
		bola.rb = bola.gameObject.AddComponent<Rigidbody2D> ();
		bola.rb.gravityScale = 0;
		bola.col = bola.GetComponent<Collider2D> ();
		bola.eixo = bola.transform;
		bola.mira = Obj ("mira", 0, 0, bola.transform).transform;
		var pow = Sprite ("pow", 0, 0);
		var some = pow.AddComponent<destroir> ();
		some.tepoParaDestroir = 0.5f;
		// Motor.Clonar names a copy after its source plus "(Clone)", so this is the name each pow
		// copy carries.
		some.nomeDesteObjeto = "pow(Clone)";
		bola.particulaPow = Motor.Prefab (pow);
		// Made a prefab only after rb, col, eixo and mira are set. When Motor.Clonar copies the
		// ball, references into the ball's own tree point at the copy's parts, while particulaPow,
		// which lies outside that tree, keeps pointing at the pow prefab.
		Motor.Prefab (bola.gameObject);

		var arma = Sprite ("canhao", -6, -3).AddComponent<canhao> ();
		arma.transform.rotation = Quaternion.Euler (-30, 90, 0);
		arma.bola = bola.gameObject;

		var marca = Sprite ("local", 0, 0).AddComponent<local> ();
		marca.distance = 10;
		marca.toqueMaximo = 3;
		marca.distanciaTrajeto = 0.5f;
		marca.velMovimento = 1;

		var cano = Caixa<BoxCollider2D> (Sprite ("cano", 6, 0, null, "cano"), 1, 1);
		Caixa<BoxCollider2D> (Obj ("alvo", 6, 1.5f, cano.transform, "acertou"), 1.5f, 1.5f);
		// The walls have no rigidbody, and a pair of colliders that both lack one is never tested,
		// so the walls only report contact with the ball.
		Caixa<BoxCollider2D> (Obj ("chao", 0, -4.5f, null, "cenario"), 17, 1);
		Caixa<BoxCollider2D> (Obj ("teto", 0, 5.5f, null, "cenario"), 19, 1);
		Caixa<BoxCollider2D> (Obj ("paredeEsquerda", -8.8f, 0, null, "cenario"), 1, 12);
		Caixa<BoxCollider2D> (Obj ("paredeDireita", 8.8f, 0, null, "cenario"), 1, 12);
		Caixa<BoxCollider2D> (Sprite ("muro", 0, 3.5f, null, "cenario"), 2, 2);

		Rotulo (Obj ("nomeFase", 0, 4.5f), "nomeFase");
		PainelSair ();

		if (n == 1) {
			var t = Obj ("tutorial", 0, 0).AddComponent<tutorial> ();
			t.idFase = 1;
			t.painel = Obj ("painelTutorial", 0, 3, t.transform);
			t.UiText = Texto ("txtTutorial", 0, 3, t.painel.transform);
			t.mira = Sprite ("miraTutorial", 6, 1.5f, t.transform);
			t.escurecerTela = Sprite ("escurecerTela", 0, 0, t.transform);
		}
	}

	public static void Simples (string voltar)
	{
		Camera ();
		Som ();
		Botao (voltar, 0, -3);
	}
}
