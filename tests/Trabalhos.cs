// One test for each of the game's jobs, through its scripts as the scenes and the engine join them.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Drives the game's scripts through their scenes one job at a time and checks the state each job
/// leaves behind. Each test loads a scene or builds a few objects, then advances frames, presses
/// keys or fakes touches and clicks. It then reads the results back from components, PlayerPrefs,
/// static flags and Time.timeScale. Several tests set a PlayerPrefs key or a static field before
/// the first frame because the scripts read those values on start.
/// </summary>
public class Trabalhos : Jogo {
	[Fact]
	public void MenuPrincipalAbreOJogoESai() {
		// timeScale and isDead are set to non-default values first, so the asserts after the first
		// frame show that the main menu resets both to 1 and 0.
		Time.timeScale = 0;
		PlayerPrefs.SetInt("isDead", 1);
		Motor.Carregar("menuprincipal");
		Motor.Quadro();
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, PlayerPrefs.GetInt("isDead"));
		// Space on the menu, the play message and the sair message are three separate ways out,
		// and each is checked from a freshly loaded menu.
		Tecla(KeyCode.Space);
		Assert.Equal("up", Application.loadedLevelName);
		Motor.Carregar("menuprincipal");
		Achar("Menu").SendMessage("play");
		Motor.Quadro();
		Assert.Equal("up", Application.loadedLevelName);
		Motor.Carregar("menuprincipal");
		Achar("Menu").SendMessage("sair");
		Assert.True(Motor.saiu);
	}

	[Fact]
	public void SomLigaDesligaEGuardaOsVolumes() {
		Motor.Carregar("menuprincipal");
		var tr = Achar("Som").GetComponent<TR>();
		// clicOn mutes the game: music flag 0, effect volume 0, music slider 0, and the off icon
		// is shown instead of the on icon.
		tr.clicOn();
		Motor.Quadro();
		Assert.Equal(0, PlayerPrefs.GetInt("musica"));
		Assert.Equal(0f, PlayerPrefs.GetFloat("volumeEfeito"));
		Assert.Equal(0f, tr.slideMusica.value);
		Assert.True(tr.offvolume.active);
		Assert.False(tr.onvolume.active);
		// clicOff restores sound, and the effect slider returns to 0.45 rather than to a saved
		// value.
		tr.clicOff();
		Motor.Quadro();
		Assert.Equal(1, PlayerPrefs.GetInt("musica"));
		Assert.Equal(0.45f, tr.slideEfeito.value);
		Assert.True(tr.onvolume.active);
		// Moving the slider changes the Musica AudioSource on the next frame. Reloading the menu
		// then shows that 0.3 was stored and read back into the slider.
		tr.slideMusica.value = 0.3f;
		Motor.Quadro();
		Assert.Equal(0.3f, Achar("Musica").GetComponent<AudioSource>().volume);
		Motor.Carregar("menuprincipal");
		Motor.Quadro();
		Assert.Equal(0.3f, Achar("Som").GetComponent<TR>().slideMusica.value);

		var h = Up();
		// Both hero sounds in the "up" scene pick up the 0.45 effect volume left by clicOff above.
		Assert.Equal(0.45f, h.sompontos.volume);
		Assert.Equal(0.45f, h.somCoin.volume);
		var tr2 = Achar("Som").GetComponent<TR2>();
		Assert.True(tr2.onvolume.active);
		Achar("Som").SendMessage("ClickOn");
		// The in-game toggle writes volumeMusica directly: 0 when switched off and 0.7 when
		// switched back on.
		Assert.Equal(0f, PlayerPrefs.GetFloat("volumeMusica"));
		Assert.True(tr2.offvolume.active);
		Achar("Som").SendMessage("ClickOff");
		Assert.Equal(0.7f, PlayerPrefs.GetFloat("volumeMusica"));
		Assert.True(tr2.onvolume.active);
	}

	[Fact]
	public void BolaPulaPorTeclaBotaoToqueEClique() {
		var h = Up();
		Rigidbody2D rb = h.rb;
		Tecla(KeyCode.RightArrow);
		Motor.Quadro();
		// The first jump also starts the run. It sets the static camera flag and stores goBG 1.
		Assert.True(rb.velocity.x > 1 && rb.velocity.y > 4);
		Assert.True(heroi.ligarcamera);
		Assert.Equal(1, PlayerPrefs.GetInt("goBG"));
		Tecla(KeyCode.LeftArrow);
		Motor.Quadro();
		Assert.True(rb.velocity.x < -1 && rb.velocity.y > 4);
		Achar("BotoesPulo").SendMessage("PulaD");
		Motor.Quadro();
		Assert.True(rb.velocity.x > 1);
		Achar("BotoesPulo").SendMessage("PulaE");
		Motor.Quadro();
		Assert.True(rb.velocity.x < -1);
		// A touch at x 600 gives a right jump and one at x 100 a left jump. Two frames are given
		// because the touch is only added to the list here.
		Motor.toques.Add(new Touch { position = new Vector2(600, 300), phase = TouchPhase.Began });
		Quadros(2);
		Assert.True(rb.velocity.x > 1 && toque.ligarcamera);
		Motor.toques.Add(new Touch { position = new Vector2(100, 300), phase = TouchPhase.Began });
		Quadros(2);
		Assert.True(rb.velocity.x < -1);

		// These components are built outside the scene, so their body, upward force and side force
		// are wired by hand before the fake click reaches them.
		var d = Novo<direita>("direita");
		d.rb = rb; d.forcacima = 300; d.lado = 100;
		Motor.clique = d.gameObject;
		Quadros(2);
		Assert.True(rb.velocity.x > 1 && rb.velocity.y > 4);
		var e = Novo<esquerda>("esquerda");
		e.rb = rb; e.forcacima = 300; e.lado = 100;
		Motor.clique = e.gameObject;
		Quadros(2);
		Assert.True(rb.velocity.x < -1 && rb.velocity.y > 4);
	}

	[Fact]
	public void MarcadorDaPontoERecorde() {
		var h = Up();
		var marcador = Achar("pontos");
		// The score marker turns as soon as the run starts. After 20 frames the ball has passed it
		// and it is destroyed, which a destroyed Unity object reports as false.
		float giro = marcador.transform.rotation.z;
		Tecla(KeyCode.RightArrow);
		Assert.NotEqual(giro, marcador.transform.rotation.z);
		Quadros(20);
		Assert.False(marcador);
		// One marker passed gives 1 on every display, 1 in both pontos and score, and a record of
		// 1 because no higher record exists yet.
		Assert.Equal("1", Achar("fases").GetComponent<Text>().text);
		Assert.Equal("1", Achar("NScore").GetComponent<Text>().text);
		Assert.True(h.sompontos.isPlaying);
		Assert.Equal(1, PlayerPrefs.GetInt("pontos"));
		Assert.Equal(1, PlayerPrefs.GetInt("score"));
		Assert.Equal("1", Achar("Recorde").GetComponent<Text>().text);
	}

	[Fact]
	public void MoedaSomaEVaiParaOTotalNaMorte() {
		var h = Up();
		// Stored coins start at 10. The coin picked up in this run is counted only in h.coins
		// until death adds it to the total, giving 11, and records 1 in coinsTemp.
		PlayerPrefs.SetInt("coins", 10);
		var moeda = Achar("Coin");
		h.transform.position = moeda.transform.position;
		Motor.Quadro();
		Assert.Equal(1, h.coins);
		Assert.False(moeda);
		Assert.True(h.somCoin.isPlaying);
		Morrer(h);
		Assert.Equal(11, PlayerPrefs.GetInt("coins"));
		Assert.Equal(1, PlayerPrefs.GetInt("coinsTemp"));
	}

	[Fact]
	public void ParedeMataEQuebraABola() {
		var h = Up();
		Tecla(KeyCode.RightArrow);
		Morrer(h);
		// Death hides the ball and leaves two "skin"-tagged pieces, marks isDead, clears goBG and
		// stops the camera.
		Assert.True(heroi.gameover);
		Assert.False(h.gameObject.active);
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("skin").Length);
		Assert.Equal(1, PlayerPrefs.GetInt("isDead"));
		Assert.Equal(0, PlayerPrefs.GetInt("goBG"));
		Assert.False(heroi.ligarcamera);
	}

	[Fact]
	public void ReviveVoltaAoUltimoPontoDeControle() {
		// With one revive available, death shows the revive panel instead of the game over panel
		// and hides the HUD, pause button and obstacle.
		PlayerPrefs.SetInt("revive", 1);
		var h = Up();
		var fim = Achar("GameOver");
		var g = fim.GetComponent<gameover>();
		Vector3 ponto = Achar("checkpoint").transform.position;
		PassarPeloPontoDeControle(h);
		// The 3 coins set here are expected to be cleared by the revive.
		h.coins = 3;
		Morrer(h);
		Assert.True(Achar("PainelRevive"));
		Assert.False(Achar("PainelGameOver"));
		Assert.False(Achar("HUD"));
		Assert.False(Achar("BotaoPausa"));
		Assert.Null(Achar("Obstaculo"));

		// The revive spends the single use, so revive drops to 0. It brings the ball back, moves
		// "a" to the checkpoint height and clears the broken pieces.
		fim.SendMessage("ReviveBtn");
		Motor.Quadro();
		Assert.Equal(0, PlayerPrefs.GetInt("revive"));
		Assert.False(Achar("PainelRevive"));
		Assert.True(Achar("HUD"));
		Assert.True(h.gameObject.active);
		Assert.Equal(0, h.coins);
		Assert.Equal(ponto.y, Achar("a").transform.position.y);
		Assert.True(Achar("Obstaculo"));
		Assert.Empty(GameObject.FindGameObjectsWithTag("skin"));
		// A fresh base is spawned half a unit below the checkpoint.
		Assert.Equal(ponto.y - 0.5f, Achar("base(Clone)").transform.position.y);
		Assert.Equal(0, g.n);
	}

	[Fact]
	public void PausaContaTresEVolta() {
		Motor.Carregar("up");
		Motor.Quadro();
		// The tip panel holds the game at timeScale 0 on the first load until OkBtn stores
		// primeiraGo.
		Assert.True(Achar("PainelDica"));
		Assert.Equal(0, Time.timeScale);
		var p = Achar("Pausa").GetComponent<pausa>();
		p.OkBtn();
		Assert.Equal(1, PlayerPrefs.GetInt("primeiraGo"));
		Assert.False(Achar("PainelDica"));

		p.pause();
		Assert.Equal(0, Time.timeScale);
		Assert.True(Achar("PainelPausa"));
		// Resuming does not jump straight to full speed. timeScale stays at 0.01 while a 3, 2, 1
		// countdown runs, with each step checked after 30 more frames.
		p.Retornar();
		Motor.Quadro();
		Assert.Equal(0.01f, Time.timeScale);
		var contagem = Achar("Contagem").GetComponent<Text>();
		Assert.Equal("3", contagem.text);
		Quadros(30);
		Assert.Equal("2", contagem.text);
		Quadros(30);
		Assert.Equal("1", contagem.text);
		Quadros(30);
		// After the third step speed returns to 1, the static cpause flag is set and the countdown
		// text is removed.
		Assert.Equal(1, Time.timeScale);
		Assert.True(pausa.cpause);
		Assert.False(Achar("Contagem"));

		var velho = Achar("player");
		// RestartGame replaces the player object, so the old reference reads as destroyed and a
		// new "player" is found.
		p.RestartGame();
		Motor.Quadro();
		Assert.False(velho);
		Assert.True(Achar("player"));

		var alternativo = Novo<PauseAlternativo>("PauseAlternativo");
		Motor.Quadro();
		// The alternative pause is clicked only after one frame has passed since it was created.
		// Clicking it stops time and clears its own static cpause.
		Motor.clique = alternativo.gameObject;
		Motor.Quadro();
		Assert.Equal(0, Time.timeScale);
		Assert.False(PauseAlternativo.cpause);
	}

	[Fact]
	public void CamerasSobemDerivamESeguem() {
		Up();
		var a = Achar("a").transform;
		Tecla(KeyCode.RightArrow);
		float y = a.position.y;
		Quadros(60);
		// Once the run starts, "a" is expected to have risen 2.7 units after 60 frames, checked to
		// three decimals.
		Assert.Equal(y + 2.7f, a.position.y, 3);

		Motor.Limpar();
		// The scene is cleared and the static speeds and camera flag are set before the components
		// are created, because they are read as the cameras run.
		heroi.ligarcamera = true;
		var cam = Novo<camera>("camera");
		came.velocidadey = 2;
		cameratextelado.velocidadey = 0;
		var drift = Novo<came>("came");
		var texto = Novo<cameratextelado>("cameratextelado");
		Corpo(Novo<cameracolidir>("cameracolidir"));
		Corpo(Novo<Transform>("colidir", 0, 0, "colidir"), gatilho: true, fixo: true);
		var segue = Novo<camerrrra>("camerrrra", 5);
		segue.personagem = Novo<Transform>("personagem", 0, 10);
		segue.suavisasao = 0.3f;
		Quadros(60);
		Assert.Equal(3, cam.transform.position.y, 3);
		Assert.Equal(-2.6f, drift.transform.position.x, 3);
		Assert.Equal(2, drift.transform.position.y, 3);
		// The text camera starts at vertical speed 0 but is expected to end at -1 and to have
		// moved down to about y -1.
		Assert.Equal(-1, cameratextelado.velocidadey);
		Assert.Equal(-1, texto.transform.position.y, 1);
		// With smoothing 0.3 the follower is expected to get within 0.2 of the target's y 10 in 60
		// frames, while keeping its own x 5.
		Assert.InRange(segue.transform.position.y, 9.8f, 10);
		Assert.Equal(5, segue.transform.position.x);
	}

	[Fact]
	public void NivelSemFimPoePecasNoFimDaAtual() {
		var h = Up();
		var r = Achar("respaw").GetComponent<respaw>();
		GameObject primeira = Achar("p0");
		// The current platform starts at y 4 as a clone of one of the nivel1 prefabs. The
		// "(Clone)" suffix that Instantiate adds is stripped to match the prefab name.
		Assert.Equal(4, r.PlataformaAtual.transform.position.y);
		Assert.Contains(r.PlataformaAtual.name.Replace("(Clone)", ""), System.Array.ConvertAll(r.nivel1, p => p.name));
		Quadros(2);
		// Two frames later the current platform is the next piece, 5 units higher at y 9.
		Assert.Equal(9, r.PlataformaAtual.transform.position.y);
		// Moving "a" far above the first piece makes that piece be destroyed.
		Achar("a").transform.position = new Vector3(0, 100, 0);
		Motor.Quadro();
		Assert.False(primeira);
	}

	[Fact]
	public void ObstaculosQueSeMovem() {
		Novo<Transform>("heroi", 0, 0, "heroi");
		var lado = Novo<paralado>("paralado", 0, 5);
		Corpo(lado);
		lado.velocidade = 2;
		// Each side mover starts at speed 2 and is expected to reverse to -2 after touching the
		// trigger collider 1.5 units to its right.
		Corpo(Novo<Transform>("colisor", 1.5f, 5, "colisor"), gatilho: true, fixo: true);
		var ladoT = Novo<paraladotransform>("paraladotransform", 0, 10);
		Corpo(ladoT);
		ladoT.velocidade = 2;
		Corpo(Novo<Transform>("colisor", 1.5f, 10, "colisor"), gatilho: true, fixo: true);
		var longe = Novo<paraladodiferente>("paraladodiferente", 0, 26.5f);
		longe.velocidade = 2;
		var perto = Novo<paraladodiferente>("paraladodiferente", 0, 20);
		perto.velocidade = 2;
		// "a" sits 2 units from the near mover and 4.5 from the far one, and only the near one is
		// expected to move, to x 1.
		Novo<Transform>("a", 0, 22);
		var up = Novo<paredemovelup>("paredemovelup", 0, 30);
		Corpo(up);
		var down = Novo<paredemovelDonw>("paredemovelDonw", 0, 40);
		Corpo(down);
		var rebate = Novo<bolarebate>("bolarebate", 0, 50);
		Corpo(rebate);
		rebate.velocidade = 2;
		Corpo(Novo<Transform>("Coin", 0.8f, 50, "Coin"), fixo: true);
		Corpo(Novo<Transform>("parede", 2.5f, 50), fixo: true);
		var grande = Novo<Bolalado_grande>("Bolalado_grande", 3, 0);
		grande.rb = Corpo(grande);
		grande.velecidade = -1; grande.distancia = 4;
		var gira = Novo<girar>("girar", 0, 60);
		gira.b = 90;
		var gira2 = Novo<girar2>("girar2", 0, 70);
		gira2.girar = 90;
		Novo<Transform>("player", 0, 72);
		var gira2Longe = Novo<girar2>("girar2", 0, 80);
		gira2Longe.girar = 90;
		Quadros(30);
		Assert.Equal(-2, lado.velocidade);
		Assert.Equal(-2, lado.GetComponent<Rigidbody2D>().velocity.x);
		Assert.Equal(-2, ladoT.velocidade);
		Assert.Equal(0, longe.transform.position.x);
		Assert.Equal(1, perto.transform.position.x, 3);
		// The up wall is expected to sink and the down wall to rise at first. After 450 more
		// frames both are expected back at their starting heights.
		Assert.True(up.transform.position.y < 30 && down.transform.position.y > 40);
		Assert.Equal(1, rebate.transform.position.x, 3);
		Assert.Equal(-1, grande.rb.velocity.x);
		Assert.True(gira.transform.rotation.z > 0 && gira2.transform.rotation.z > 0);
		Assert.Equal(0, gira2Longe.transform.rotation.z);
		Quadros(450);
		// Only whole-number precision is used here, since the walls are expected to return near
		// their starting heights but not exactly.
		Assert.Equal(30, up.transform.position.y, 0);
		Assert.Equal(40, down.transform.position.y, 0);
		Assert.Equal(-2, rebate.velocidade);
	}

	[Fact]
	public void ObstaculosQueCaem() {
		Novo<Transform>("heroi", 0, 0, "heroi");
		Novo<Transform>("player", 0, 0);
		var cair = Novo<bolacair>("bolacair", 0, 3);
		cair.rb = Corpo(cair); cair.valor = 1; cair.distancia = 4;
		var naoCai = Novo<bolacair>("bolacair", 0, 30);
		naoCai.rb = Corpo(naoCai); naoCai.valor = 1; naoCai.distancia = 4;
		var gigante = Novo<bolagigante>("bolagigante", 0.5f, 0);
		gigante.rb = Corpo(gigante); gigante.hero = Achar("heroi").transform;
		var plata = Novo<plata_cair>("plata_cair", 0, -3);
		plata.rb = Corpo(plata); plata.distancia = 4; plata.valorg = 1;
		var bing = Novo<bingbola>("bingbola", 10, 0);
		Corpo(bing); bing.vel = 6;
		Corpo(Novo<Transform>("tubo", 10, -0.9f, "tubo"), fixo: true);
		Motor.Quadro();
		// Falling is gated by distance. The ball 3 units from the hero, inside distancia 4, gets
		// gravity 1, while the one 30 units away keeps gravity 0.
		Assert.Equal(1, cair.rb.gravityScale);
		Assert.Equal(0, naoCai.rb.gravityScale);
		Assert.Equal(2.4f, gigante.rb.gravityScale);
		Assert.Equal(1, plata.rb.gravityScale);
		Quadros(5);
		Assert.True(cair.transform.position.y < 3);
		// The ball over the tube with vel 6 is expected to be pushed upward faster than 5 within a
		// few frames.
		Assert.True(bing.GetComponent<Rigidbody2D>().velocity.y > 5);
	}

	[Fact]
	public void ArmaAtiraUmaBala() {
		Novo<Transform>("heroi", 0, 0, "heroi");
		var molde = Novo<bala>("bala", 0, 0);
		Corpo(molde);
		// The template bullet is registered as a prefab so the gun can spawn copies. Only the gun
		// 3 units from the hero, inside distancia 5, fires, so exactly one bullet exists.
		molde.lado = 600;
		Motor.Prefab(molde.gameObject);
		var arma = Novo<arma>("arma", 3, 0);
		arma.bala = molde.gameObject; arma.distancia = 5;
		var longe = Novo<arma>("arma", 30, 0);
		longe.bala = molde.gameObject; longe.distancia = 5;
		var direita = Novo<balaright>("balaright", 0, 50);
		Corpo(direita).gravityScale = 0;
		direita.lado = 600;
		Quadros(3);
		var disparos = GameObject.FindObjectsOfType(typeof(bala));
		Assert.Single(disparos);
		var tiro = (bala)disparos[0];
		Assert.Equal(3, tiro.transform.position.x, 0);
		Assert.Equal(10, tiro.GetComponent<Rigidbody2D>().velocity.x, 3);
		// Halving timeScale leaves the bullet's velocity at 10.
		Time.timeScale = 0.5f;
		Motor.Quadro();
		Assert.Equal(10, tiro.GetComponent<Rigidbody2D>().velocity.x, 3);
		Assert.True(direita.GetComponent<Rigidbody2D>().velocity.x > 0);
	}

	[Fact]
	public void QuebraEEfeitos() {
		var molde = Motor.Prefab(new GameObject("quebrado"));
		var diamante = Novo<diamantequ>("diamantequ", 0, 0);
		diamante.bquebrada = molde;
		Corpo(diamante, gatilho: true);
		Corpo(Novo<Transform>("tubo", 0.5f, 0, "tubo"), fixo: true);
		var bola = Novo<quebrarbola>("quebrarbola", 10, 0);
		Corpo(bola);
		Corpo(Novo<Transform>("boolcollider_D", 10.5f, 0, "boolcollider_D"), gatilho: true, fixo: true);
		var destruir = Novo<DestroyThis>("DestroyThis", 20);
		var volta = Novo<Voutarmenu>("Voutarmenu", 30);
		var pele = Novo<GiroSkin>("GiroSkin", 40);
		pele.rbPlayer = Corpo(Novo<Transform>("bola", 40, 0));
		pele.rbPlayer.velocity = new Vector2(2, 0);
		pele.speed = 1;
		Motor.Quadro();
		// Touching the tube hides the diamond and spawns a clone of the "quebrado" prefab.
		Assert.False(diamante.gameObject.active);
		Assert.True(Achar("quebrado(Clone)"));
		Assert.True(bola.d && bola.GetComponent<Collider2D>().isTrigger);
		// With the ball moving right at speed 2, the skin is expected to turn to a negative z.
		Assert.True(pele.rbPlayer.transform.rotation.z < 0);
		destruir.AutoDestroy();
		pele.isLimited = true;
		pele.limit = 0.1f;
		// With a limit of 0.1, the rotation settles at exactly -0.1.
		Quadros(60);
		Assert.False(destruir);
		Assert.Equal(-0.1f, pele.rbPlayer.transform.rotation.z);
		// Voutarmenu has lived through 1 + 60 + 239 = 300 frames and still exists. The next frame
		// removes it.
		Quadros(239);
		Assert.True(volta);
		Motor.Quadro();
		Assert.False(volta);
	}

	[Fact]
	public void BolaDeGravidadeInvertida() {
		Motor.Carregar("flappy2.0");
		var bola = Achar("player");
		var rb = bola.GetComponent<Rigidbody2D>();
		Tecla(KeyCode.Space);
		Motor.Quadro();
		Assert.True(rb.velocity.x > 1 && rb.velocity.y > 5);
		Assert.Equal(1, rb.gravityScale);
		int marcadores = GameObject.FindGameObjectsWithTag("pontos").Length;
		Quadros(60);
		Assert.True(bola.GetComponent<@bool>().pontos >= 1);
		// Each marker the ball passes is counted in pontos and removed from the scene, so the
		// remaining count drops by exactly pontos.
		Assert.Equal(marcadores - bola.GetComponent<@bool>().pontos, GameObject.FindGameObjectsWithTag("pontos").Length);
		bola.transform.position = Achar("mudargravidade").transform.position;
		Motor.Quadro();
		// Touching the gravity switch sets gravity to -1.5 and sets cima, after which Space jumps
		// downward.
		Assert.Equal(-1.5f, rb.gravityScale);
		Assert.True(bola.GetComponent<@bool>().cima);
		Tecla(KeyCode.Space);
		Motor.Quadro();
		Assert.True(rb.velocity.x > 1 && rb.velocity.y < -5);
	}

	[Fact]
	public void BotoesDeCena() {
		Motor.Carregar("menuprincipal");
		var restart = Novo<Restart>("Restart");
		Motor.clique = restart.gameObject;
		Motor.Quadro();
		Assert.Equal("up", Application.loadedLevelName);
		Novo<MenuAlternativo>("MenuAlternativo").BtnMenuAlternativo();
		Motor.Quadro();
		Assert.Equal("menuprincipal", Application.loadedLevelName);
		Novo<Restart>("Restart").RestartGame();
		Motor.Quadro();
		Assert.Equal("up", Application.loadedLevelName);
		Motor.clique = Novo<MenuAlternativo>("MenuAlternativo").gameObject;
		Motor.Quadro();
		Assert.Equal("menuprincipal", Application.loadedLevelName);
		Motor.Carregar("flappy2.0");
		Motor.Quadro();
		Achar("player").transform.position = new Vector3(0, -50, 0);
		// With the player far below, a mouse position of (300, 360) is expected to bring it back
		// to y 0 on the next frame.
		Motor.mouse = new Vector2(300, 360);
		Motor.Quadro();
		Assert.Equal(0, Achar("player").transform.position.y);
	}

	[Fact]
	public void PlanoProximoObliquo() {
		var cam = Novo<Camera>("camera", 0, 0);
		cam.transform.position = new Vector3(1, 0, 10);
		var oblique = cam.gameObject.AddComponent<ObliqueNear>();
		oblique.plane = Novo<Transform>("plano", 0, 2);
		Motor.Quadro();
		// Both points lie on the plane at y 2. Clip z equal to -w puts them exactly on the near
		// clipping plane that ObliqueNear builds from that plane.
		foreach (var ponto in new[] { new Vector3(3, 2, -4), new Vector3(-2, 2, 1) }) {
			Vector3 p = cam.worldToCameraMatrix.MultiplyPoint(ponto);
			Vector4 clip = cam.projectionMatrix * new Vector4(p.x, p.y, p.z, 1);
			Assert.Equal(-clip.w, clip.z, 3);
		}
		// A point above the plane ends with clip z below -w, so it falls in front of the near
		// plane and is clipped.
		Vector3 acima = cam.worldToCameraMatrix.MultiplyPoint(new Vector3(0, 5, 0));
		Vector4 c = cam.projectionMatrix * new Vector4(acima.x, acima.y, acima.z, 1);
		Assert.True(c.z < -c.w);
	}
}
