// The host's part: the scenes that the scripts load by name, built in code as the engine would load them,
// with only the objects that the scripts look up, are handed or act on, plain inspector values and no art.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the three scenes that the scripts load by name and registers each builder in Motor.cenas,
/// which is the table a later Application.LoadLevel looks names up in. Every object made here joins
/// the scene as it is constructed. Objects passed through Inativo stay in the scene but hidden.
/// Objects passed through Motor.Prefab leave it and serve only as templates for scripts to copy.
/// Script fields are filled directly, as the inspector would fill them, and Motor.Carregar wakes
/// the behaviours only after the builder returns.
/// </summary>
public static class Cenas {
	/// <summary>The panels and icons whose showing the host reports.</summary>
	public static readonly string[] Paineis = { "PainelDica", "PainelPausa", "Contagem", "PainelRevive", "PainelGameOver", "SomLigado", "SomDesligado" };

	/// <summary>
	/// Must run before the first Motor.Carregar: a name missing from Motor.cenas is only logged,
	/// and the current scene stays as it was.
	/// </summary>
	public static void Registrar() {
		Motor.cenas["menuprincipal"] = MenuPrincipal;
		Motor.cenas["up"] = Up;
		Motor.cenas["flappy2.0"] = Flappy;
	}

	/// <summary>
	/// SetParent keeps the world position, so localPosition is set after it to make x and y
	/// relative to pai; with no pai they are world coordinates.
	/// </summary>
	static GameObject Novo(string nome, Transform pai = null, float x = 0, float y = 0, string tag = "Untagged") {
		var g = new GameObject(nome) { tag = tag };
		g.transform.SetParent(pai);
		g.transform.localPosition = new Vector3(x, y, 0);
		return g;
	}

	static GameObject Caixa(GameObject g, float largura, float altura, bool gatilho) {
		var c = g.AddComponent<Collider2D>();
		c.size = new Vector2(largura, altura);
		c.isTrigger = gatilho;
		return g;
	}

	/// <summary>
	/// A hidden object stays in the scene list, but Find, FindObjectsOfType and the frame calls
	/// skip it and its children until active is set back.
	/// </summary>
	static GameObject Inativo(GameObject g) {
		g.active = false;
		return g;
	}

	/// <summary>
	/// Returns the same AudioSource that tirarmusica holds, so the caller can hand this one music
	/// source to a second script.
	/// </summary>
	static AudioSource Musica() {
		var m = Novo("Musica");
		return m.AddComponent<tirarmusica>().musicsound = m.AddComponent<AudioSource>();
	}

	static void MenuPrincipal() {
		Novo("Menu").AddComponent<menuprincipal>();
		var som = Novo("Som").AddComponent<TR>();
		som.slideMusica = Novo("SliderMusica").AddComponent<Slider>();
		som.slideEfeito = Novo("SliderEfeito").AddComponent<Slider>();
		som.onvolume = Novo("SomLigado");
		som.offvolume = Inativo(Novo("SomDesligado"));
		Musica();
	}

	static void Up() {
		var p = Novo("Pausa").AddComponent<pausa>();
		p.pauseB = Inativo(Novo("PainelPausa"));
		p.returnTheGame = Inativo(Novo("Contagem"));
		p.txtTime = p.returnTheGame.AddComponent<Text>();
		p.dica = Inativo(Novo("PainelDica"));
		Novo("_GC").AddComponent<MainInGame>();

		var hud = Novo("HUD");
		// Because "fases" is a child of HUD, it is hidden whenever HUD is inactive.
		Novo("fases", hud.transform).AddComponent<Text>();
		Novo("NScore").AddComponent<Text>();
		var recorde = Novo("Recorde");
		recorde.AddComponent<highscore>().texte = recorde.AddComponent<Text>();
		Novo("FundoGameOver");

		// The camera, the ceifador strip 8 below and the respaw point 8 above are children of "a",
		// so they all move whenever "a" moves.
		var a = Novo("a");
		a.AddComponent<ca>().camer = a.transform;
		Novo("Main Camera", a.transform).AddComponent<Camera>();
		Caixa(Novo("ceifador", a.transform, 0, -8, "ceifador"), 40, 1, true);
		var r = Novo("respaw", a.transform, 0, 8).AddComponent<respaw>();
		r.PlataformaAtual = Peca("peca", -1);
		r.nivel1 = Pecas("nivel1_");
		r.nivel2 = Pecas("nivel2_");
		r.nivel3 = Pecas("nivel3_");
		r.VetorPlataformas = Pecas("plataforma");

		// The Rigidbody2D makes the ball fall, and it also lets the ball meet colliders that have
		// no body, such as the tubo walls and the triggers.
		var bola = Caixa(Novo("player", null, 0, 0, "heroi"), 0.5f, 0.5f, false);
		var h = bola.AddComponent<heroi>();
		h.rb = bola.AddComponent<Rigidbody2D>();
		h.forcacima = 300;
		h.lado = 100;
		h.sompontos = bola.AddComponent<AudioSource>();
		h.somCoin = bola.AddComponent<AudioSource>();
		// This single broken-ball template, tagged "skin", is also handed to gameover as
		// quebrabola.
		h.bquebrada = Motor.Prefab(Novo("bolaquebrada", null, 0, 0, "skin"));
		var t = bola.AddComponent<toque>();
		t.forcacima = 300;
		t.lado = 100;
		Novo("BotoesPulo").AddComponent<HeroiPulaBtn>().player = h;

		var g = Novo("GameOver").AddComponent<gameover>();
		g.Cgo = Inativo(Novo("PainelGameOver"));
		g.pontos = hud;
		g.stopbutton = Novo("BotaoPausa");
		g.quebrabola = h.bquebrada;
		g.@base = Motor.Prefab(Novo("base"));
		g.panelRevive = Novo("PainelRevive");
		g.imgReviveBtn = Novo("BarraRevive", g.panelRevive.transform).AddComponent<Image>();
		g.panelTip = Novo("PainelTip");

		var som = Novo("Som").AddComponent<TR2>();
		som.onvolume = Novo("SomLigado");
		som.offvolume = Inativo(Novo("SomDesligado"));
		som.music = Musica();
	}

	static GameObject[] Pecas(string nome) {
		var pecas = new GameObject[8];
		// Each array holds eight templates named nome followed by 0 to 7, built at y 0 and taken
		// out of the scene.
		for (int i = 0; i < pecas.Length; i++) pecas[i] = Motor.Prefab(Peca(nome + i, 0));
		return pecas;
	}

	/// <summary>A piece 5 high: its marker, coin and checkpoint across it, a "tubo" wall at each side.</summary>
	static GameObject Peca(string nome, float y) {
		// Offsets are measured from the piece's base. Each tubo is 1 wide at x ±3.5 and 5 tall,
		// centred at 2.5, so the walls fill y 0 to 5 and leave a gap from x -3 to 3, the same
		// 6-unit width as the triggers.
		var p = Novo(nome, null, 0, y);
		p.AddComponent<respaw2>();
		Novo("fim", p.transform, 0, 5);
		Caixa(Novo("pontos", p.transform, 0, 1.5f, "pontos"), 6, 0.2f, true).AddComponent<pontos>();
		Caixa(Novo("Coin", p.transform, 0, 3, "Coin"), 6, 0.2f, true);
		Caixa(Novo("checkpoint", p.transform, 0, 4), 6, 0.2f, true).AddComponent<lase>();
		var obstaculo = Novo("Obstaculo", p.transform, 0, 0, "Obstaculo");
		Caixa(Novo("tubo", obstaculo.transform, -3.5f, 2.5f, "tubo"), 1, 5, false);
		Caixa(Novo("tubo", obstaculo.transform, 3.5f, 2.5f, "tubo"), 1, 5, false);
		return p;
	}

	static void Flappy() {
		var bola = Caixa(Novo("player"), 0.5f, 0.5f, false);
		bola.AddComponent<Rigidbody2D>();
		bola.AddComponent<@bool>().mudargravidade = Novo("mudargravidade", null, 6, 10).transform;
		// Six triggers sit 1.5 apart, at x 1.5 up to 9, and each is 40 tall, so the ball meets
		// each one on reaching that x whatever its height.
		for (int i = 1; i <= 6; i++) Caixa(Novo("pontos", null, 1.5f * i, 0, "pontos"), 0.2f, 40, true);
		Novo("Menu").AddComponent<menu>();
	}
}
