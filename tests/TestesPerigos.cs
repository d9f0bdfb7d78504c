/*
 * Builds each hazard component on bare objects placed in code, wires its fields to point objects
 * from P, waits simulated time and checks positions, live clone counts and active flags. Perto
 * compares positions with a 0.05 tolerance. Quantos counts clones by name, since prefab instances
 * carry the (Clone) suffix. Several hazards read static game state (canvas.fimGame,
 * canvas.fracassoAtivo, canvas.chances, canhao.totalBolas, fases.valor), which the tests set
 * directly to trigger them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Job 14: the level hazards, one test each.</summary>
public class TestesPerigos : Base
{
	/// <summary>
	/// Returns a bare named object at the given point, used as a waypoint or a spawn point.
	/// </summary>
	static GameObject P (float x, float y) { return Cenas.Obj ("ponto", x, y); }

	static int Quantos (string nome) { return Motor.ObjetosVivos ().Count (g => g.name == nome); }

	/// <summary>
	/// Passes when the two points are closer than 0.05 units, and reports the actual point on
	/// failure.
	/// </summary>
	static void Perto (Vector3 esperado, Vector3 real) { Assert.True ((esperado - real).magnitude < 0.05f, real.ToString ()); }

	/// <summary>A ball as canhao fires it: named "Bola(Clone)", tagged "Player", with a body and a box.</summary>
	static GameObject Bola (float x, float y)
	{
		var b = Cenas.Obj ("Bola(Clone)", x, y, null, "Player");
		// Zero gravity keeps the ball where it is placed until a test moves it.
		b.AddComponent<Rigidbody2D> ().gravityScale = 0;
		b.AddComponent<BoxCollider2D> ().size = new Vector2 (0.4f, 0.4f);
		return b;
	}

	[Fact]
	public void vaiVem_vai_e_volta ()
	{
		// Expects a pause of about a second at the start, arrival at (5, 0) before 1.6 s, and a
		// return to the start by 2.6 s.
		var a = Cenas.Obj ("vaiVem", 0, 0).AddComponent<vaiVem> ();
		a.nome = "vaiVem";
		a.pontoPartida = P (0, 0);
		a.pontoDeslocamento = new[] { P (5, 0) };
		a.tempoTransicao = 1;
		a.velocidade = 10;
		Motor.Esperar (0.9f);
		Perto (Vector3.zero, a.transform.position);
		Motor.Esperar (0.7f);
		Perto (new Vector3 (5, 0), a.transform.position);
		Motor.Esperar (1);
		Perto (Vector3.zero, a.transform.position);
	}

	[Fact]
	public void iconeMira_percorre_a_roda_de_pontos ()
	{
		// At 0.5 s the icon sits on the first point, then on each next point a second later,
		// wrapping from the third back to the first.
		var m = Cenas.Obj ("iconeMira", 0, 0).AddComponent<iconeMira> ();
		m.pontoDeslocamento = new[] { P (1, 0), P (2, 0), P (3, 0) };
		m.tempoTransicao = 1;
		m.velocidade = 100;
		Motor.Esperar (0.5f);
		foreach (float x in new[] { 1, 2, 3, 1 }) {
			Perto (new Vector3 (x, 0), m.transform.position);
			Motor.Esperar (1);
		}
	}

	[Fact]
	public void sistemaCanosAleatorio_devolve_um_cano_por_vez ()
	{
		Quadros ();
		var g = Cenas.Obj ("canos", 0, 0);
		// The object is inactive while its arrays are filled, so the component's start-up code
		// runs on activation, when every array is set.
		g.SetActive (false);
		var s = g.AddComponent<sistemaCanosAleatorio> ();
		s.cano = new[] { P (0, 0), P (2, 0), P (4, 0) };
		s.pontoPartida = new[] { P (0, 0), P (2, 0), P (4, 0) };
		s.pontoDeslocamento = new[] { P (0, 5), P (2, 5), P (4, 5) };
		s.tempoTransicao = 1;
		s.velocidade = 20;
		g.SetActive (true);
		// On activation every pipe moves to its raised point at y 5. At 1.5 s exactly one is down
		// at y 0, and a second later all are up again.
		Assert.All (s.cano, c => Assert.Equal (5, c.transform.position.y));
		Motor.Esperar (1.5f);
		Assert.Single (s.cano, c => c.transform.position.y == 0);
		Motor.Esperar (1);
		Assert.All (s.cano, c => Assert.Equal (5, c.transform.position.y));
	}

	[Fact]
	public void rotacionarDiscos_leva_os_discos_na_roda_e_os_esconde_com_os_paineis ()
	{
		var roda = Cenas.Obj ("roda", 0, 0);
		var r = roda.AddComponent<rotacionarDiscos> ();
		// Only the first quantDiscos of the five discs are shown. Turning at 90 degrees per second
		// for 1 s carries the discs from (1, 0) and (-1, 0) a quarter turn to (0, 1) and (0, -1).
		r.quantDiscos = 2;
		r.rodar = true;
		r.velRot = 90;
		r.disco = Enumerable.Range (0, 5).Select (i => P (0, 0)).ToArray ();
		r.posicao = new[] { Cenas.Obj ("p0", 1, 0, roda.transform), Cenas.Obj ("p1", -1, 0, roda.transform) };
		r.tr = new Transform[2];
		Motor.Esperar (1);
		Perto (new Vector3 (0, 1), r.disco[0].transform.position);
		Perto (new Vector3 (0, -1), r.disco[1].transform.position);
		Assert.Equal (new[] { true, true, false, false, false }, r.disco.Select (d => d.activeSelf));
		// A finished level hides every disc.
		canvas.fimGame = true;
		Quadros ();
		Assert.All (r.disco, d => Assert.False (d.activeSelf));
	}

	[Fact]
	public void canoGiratorio_e_rotacionar_giram_so_com_o_seu_nome ()
	{
		// Only the object named CANO GIRATORIO turns, by 90 × 0.5 = 45 degrees; the one with
		// another name stays at 0.
		var c = Cenas.Obj ("CANO GIRATORIO", 0, 0).AddComponent<canoGiratorio> ();
		c.vel = 90;
		var parado = Cenas.Obj ("outro", 0, 0).AddComponent<canoGiratorio> ();
		parado.vel = 90;
		var centro = Cenas.Obj ("CENTRO", 0, 0).AddComponent<rotacionar> ();
		Motor.Esperar (0.5f);
		Assert.Equal (45, c.transform.eulerAngles.z, 0);
		// rotacionar on CENTRO reads 350 after 0.5 s, that is 10 degrees clockwise.
		Assert.Equal (350, centro.transform.eulerAngles.z, 0);
		Assert.Equal (0, parado.transform.eulerAngles.z);
	}

	[Fact]
	public void canoPequeno_e_lancaCometa_lancam_um_por_ciclo ()
	{
		foreach (System.Type tipo in new[] { typeof (canoPequeno), typeof (lancaCometa) }) {
			Motor.Reiniciar ();
			// The cast to canoPequeno requires lancaCometa to be one, so both types go through the
			// same checks on a fresh engine.
			var c = (canoPequeno)Cenas.Obj ("cano", 0, 0).AddComponent (tipo);
			c.objetoParaLancar = Motor.Prefab (Cenas.Obj ("cometa", 0, 0));
			c.pontoPartida = P (1, 2);
			c.vel = 1;
			// With vel 1 the first clone appears between 0.5 and 1.5 s at pontoPartida (1, 2), and
			// the next between 2.5 and 3.5 s, with the earlier clone still alive.
			Motor.Esperar (0.5f);
			Assert.Equal (0, Quantos ("cometa(Clone)"));
			Motor.Esperar (1);
			Assert.Equal (1, Quantos ("cometa(Clone)"));
			Assert.Equal (new Vector3 (1, 2), Achar ("cometa(Clone)").transform.position);
			Motor.Esperar (1);
			Assert.Equal (1, Quantos ("cometa(Clone)"));
			Motor.Esperar (1);
			Assert.Equal (2, Quantos ("cometa(Clone)"));
		}
	}

	[Fact]
	public void disparoRolhas_solta_quatro_rolhas_que_o_cenario_para_e_o_fracasso_interrompe ()
	{
		var rolha = Cenas.Obj ("rolha", 0, 0);
		rolha.AddComponent<Rigidbody2D> ().gravityScale = 0;
		rolha.AddComponent<BoxCollider2D> ().size = new Vector2 (0.4f, 0.4f);
		rolha.AddComponent<rolhaCanoBase> ();
		Motor.Prefab (rolha);
		var d = Cenas.Obj ("disparo", 0, 0).AddComponent<disparoRolhas> ();
		// The one rolha object, registered as a prefab, fills all four entries.
		d.rolhaCanoBase = new[] { rolha, rolha, rolha, rolha };
		d.rolhaSaiDestePonto = new[] { P (0, 0), P (0, 1), P (0, 2), P (0, 3) };
		d.tempoPingar = 1;
		Cenas.Obj ("pedra", -2, 0, null, "cenario").AddComponent<BoxCollider2D> ();
		// After 1.1 s there is one rolha per spawn point, and every one has moved left of x 0.
		Motor.Esperar (1.1f);
		Assert.Equal (4, Quantos ("rolha(Clone)"));
		Assert.All (Motor.ObjetosVivos ().Where (g => g.name == "rolha(Clone)"), g => Assert.True (g.transform.position.x < 0));
		// The default box of the stone tagged cenario spans y −0.5 to 0.5, so only the rolha from
		// (0, 0) meets it; by 1.6 s that one is gone, leaving 3.
		Motor.Esperar (0.5f);
		Assert.Equal (3, Quantos ("rolha(Clone)"));
		// Once failure is flagged no new round drops, and by 4.6 s the remaining three are gone.
		canvas.fracassoAtivo = true;
		Motor.Esperar (1);
		Assert.Equal (3, Quantos ("rolha(Clone)"));
		Motor.Esperar (2);
		Assert.Equal (0, Quantos ("rolha(Clone)"));
	}

	[Fact]
	public void indio_atira_lancas_e_cai_com_a_bola ()
	{
		var lanca = Cenas.Obj ("lancaDisparada", 0, 0);
		lanca.AddComponent<BoxCollider2D> ().size = new Vector2 (0.2f, 1);
		lanca.AddComponent<lanca> ();
		var g = Cenas.Obj ("indio", 6.5f, 1);
		g.transform.localScale = new Vector3 (60, 60, 1);
		// A scale of 60 with a 1/60 box gives a world box of 1 by 1 around the indio.
		g.AddComponent<BoxCollider2D> ().size = new Vector2 (1 / 60f, 1 / 60f);
		var i = g.AddComponent<indio> ();
		i.lanca = Cenas.Obj ("lancaNaMao", 6.5f, 1.5f, g.transform);
		i.lancaDisparada = Motor.Prefab (lanca);
		i.posicaoLanca = new[] { P (6, 3), P (6, 3), P (6, 3), P (6, 3) };
		var bola = Bola (6, 5);
		canhao.totalBolas = 1;
		Motor.Esperar (1.6f);
		Assert.True (canhao.totalBolas <= 0);
		Assert.Equal (0, Quantos ("lancaDisparada(Clone)"));
		// Placing the ball on the indio knocks it down within two frames to about (6.33, 1.45) and
		// hides the lance in its hand.
		bola.transform.position = g.transform.position;
		Quadros (2);
		Perto (new Vector3 (6.33333f, 1.45f), g.transform.position);
		Assert.False (i.lanca.activeSelf);
		// A second hit 2 s later keeps it down for 3 s from that hit.
		Motor.Esperar (2);
		// The ball is moved away for a frame so that the next placement counts as a new hit.
		bola.transform.position = new Vector3 (0, -5);
		Quadros ();
		bola.transform.position = g.transform.position;
		Motor.Esperar (2);
		Perto (new Vector3 (6.33333f, 1.45f), g.transform.position);
	}

	[Fact]
	public void joaninha_e_passaro_voam_morrem_com_a_bola_e_devolvem_uma_chance ()
	{
		foreach (bool ehJoaninha in new[] { true, false }) {
			Motor.Reiniciar ();
			// Chances and fases.valor are reset so the kill can be seen to add one to each.
			canvas.chances = 1;
			fases.valor = 0;
			var g = Cenas.Obj ("voador", 0, 0);
			var caixa = g.AddComponent<BoxCollider2D> ();
			voadores v = ehJoaninha ? (voadores)g.AddComponent<joaninha> () : g.AddComponent<passaro> ();
			v.SpriteVivo = Cenas.Obj ("vivo", 0, 0, g.transform);
			v.SpriteMorto = Cenas.Obj ("morto", 0, 0, g.transform);
			v.col = caixa;
			v.posicaoFinal = new Vector3 (4, 0);
			v.distanciaTrajeto = 1;
			v.velMovimento = 5;
			v.velMorto = 1;
			Motor.Esperar (0.5f);
			// At speed 5 toward (4, 0) the flyer is past x 1 after 0.5 s, and a ball at its x
			// kills it in one frame.
			Assert.True (g.transform.position.x > 1);
			Bola (g.transform.position.x, 0);
			Quadros ();
			Assert.Equal (2, canvas.chances);
			Assert.Equal (1, fases.valor);
			// Death swaps the sprites and disables the box so it takes no second hit. The object
			// is destroyed about 2 s later.
			Assert.True (v.morto);
			Assert.False (v.SpriteVivo.activeSelf);
			Assert.True (v.SpriteMorto.activeSelf);
			Assert.False (caixa.enabled);
			Motor.Esperar (2.1f);
			Assert.False (g);
		}
	}

	[Fact]
	public void caixaCanoOculto_cai_com_a_bola_e_vira_cano ()
	{
		var caixa = Cenas.Obj ("CAIXA CANO OCULTO", 0, 3);
		caixa.AddComponent<BoxCollider2D> ();
		caixa.AddComponent<Rigidbody2D> ();
		var c = caixa.AddComponent<caixaCanoOculto> ();
		c.cano = Motor.Prefab (Cenas.Obj ("canoOculto", 0, 0));
		c.cordaParaDestruirAqui = P (0, 4);
		Cenas.Obj ("colisorCenario 1", 0, 0).AddComponent<BoxCollider2D> ().size = new Vector2 (10, 1);
		Motor.Esperar (0.5f);
		// The box holds its place for 0.5 s. The ball's hit destroys the rope point, and within
		// 1.5 s the box is destroyed, sound 9 is set and a canoOculto clone sits near y 1.5.
		Assert.Equal (3, caixa.transform.position.y);
		Bola (0, 3);
		Quadros ();
		Assert.False (c.cordaParaDestruirAqui);
		Motor.Esperar (1.5f);
		Assert.False (caixa);
		Assert.Equal (9, som.idSom);
		Assert.InRange (Achar ("canoOculto(Clone)").transform.position.y, 1.4f, 1.6f);
	}

	[Fact]
	public void setaDisparo_lanca_uma_segunda_bola_que_pontua_sem_baixar_a_nota ()
	{
		Vazia ("fase 4");
		// A new 101-entry score array gives index 4 a known score of 2, and zero chances leave
		// only the arrow's ball to score.
		data.placarFinal = new byte[101];
		data.placarFinal[4] = 2;
		canvas.chances = 0;
		var segunda = Bola (0, 0);
		segunda.name = "bolaSeta";
		segunda.AddComponent<bolaSetaDisparo> ().particulaPow = Motor.Prefab (P (0, 0));
		Motor.Prefab (segunda);
		var seta = Cenas.Sprite ("seta", 0, 0, null, "setaDisparo");
		seta.AddComponent<BoxCollider2D> ();
		var s = seta.AddComponent<setaDisparo> ();
		s.bola = segunda;
		s.ativaSetaEstouro = P (0, 0);
		s.bolaSaiDestePonto = P (1, 0);
		s.bolaSaiDestePonto.transform.rotation = Quaternion.Euler (0, 90, 0);
		Cenas.Obj ("alvo", 4, 0, null, "acertou").AddComponent<BoxCollider2D> ();
		Quadros ();
		// A ball that touches the arrow and is destroyed after 0.05 s sets it off: the burst
		// object shows, the arrow's renderer hides and one second ball is cloned.
		Object.Destroy (Bola (0, 0), 0.05f);
		Quadros ();
		Assert.True (s.ativaSetaEstouro.activeSelf);
		Assert.False (s.rend.enabled);
		Assert.Equal (1, Quantos ("bolaSeta(Clone)"));
		// Within 1 s the second ball reaches the acertou target; the level ends, the clone is gone
		// and the score stays at 2.
		Motor.Esperar (1);
		Assert.True (canvas.fimGame);
		Assert.Equal (2, data.placarFinal[4]);
		Assert.Equal (0, Quantos ("bolaSeta(Clone)"));
		Motor.Esperar (1);
		Assert.True (s.rend.enabled);
		Assert.False (s.ativaSetaEstouro.activeSelf);
	}

	[Fact]
	public void fases_29_32_e_34_tem_os_seus_eventos ()
	{
		foreach (var (cena, valor) in new[] { ("fase 29", 2), ("fase 32", 5), ("fase 34", 1) }) {
			Motor.Reiniciar ();
			som.idSom = 0;
			Vazia (cena);
			var evento = P (0, 0);
			// Only in fase 29 does the event object start inactive.
			evento.SetActive (cena != "fase 29");
			Cenas.Obj ("fases", 0, 0).AddComponent<fases> ().objeto = new[] { evento };
			// A count left over from an earlier level starts again at 0.
			fases.valor = (byte)valor;
			Motor.Esperar (0.2f);
			Assert.Equal (cena != "fase 29", evento.activeSelf);
			// Only this second assignment triggers the event. fase 29 switches its object on,
			// while the other levels switch theirs off and set sound 13.
			fases.valor = (byte)valor;
			Motor.Esperar (0.2f);
			Assert.Equal (cena == "fase 29", evento.activeSelf);
			Assert.Equal (cena == "fase 29" ? 0 : 13, som.idSom);
		}
	}

	[Fact]
	public void setasOnOff_acende_uma_seta_por_vez ()
	{
		var s = Cenas.Obj ("setas", 0, 0).AddComponent<setasOnOff> ();
		s.objetoAqui = new[] { P (0, 0), P (1, 0), P (2, 0) };
		// After 0.5 s only the first arrow is lit, then each next one a second later, wrapping
		// back to the first.
		Motor.Esperar (0.5f);
		foreach (int acesa in new[] { 0, 1, 2, 0 }) {
			Assert.Equal (Enumerable.Range (0, 3).Select (i => i == acesa), s.objetoAqui.Select (o => o.activeSelf));
			Motor.Esperar (1);
		}
	}
}
