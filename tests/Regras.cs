// The rules and branches that the jobs rest on.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Regras : Jogo {
	[Fact]
	public void PuloIgnoradoNaDicaNaPausaENaFaixaDeCima() {
		// No primeiraGo is set, so the scene opens on the first-play tip. A jump key pressed there
		// must not set heroi.ligarcamera, nor may one pressed during the pause, which must also
		// leave goBG at 0.
		Motor.Carregar("up");
		Motor.Quadro();
		Tecla(KeyCode.RightArrow);
		Assert.False(heroi.ligarcamera);
		var pausa = Achar("Pausa");
		pausa.SendMessage("OkBtn");
		pausa.SendMessage("pause");
		Tecla(KeyCode.LeftArrow);
		Assert.False(heroi.ligarcamera);
		Assert.Equal(0, PlayerPrefs.GetInt("goBG"));
		pausa.SendMessage("Retornar");
		Quadros(91);
		// On the 1280-high screen, with touch y counted up from the bottom, y 1200 lies near the
		// top, and a touch there must leave toque.ligarcamera false.
		Motor.toques.Add(new Touch { position = new Vector2(600, 1200), phase = TouchPhase.Began });
		Motor.Quadro();
		Assert.False(toque.ligarcamera);
		Tecla(KeyCode.RightArrow);
		Assert.True(heroi.ligarcamera);
	}

	[Fact]
	public void SubidaLimitadaA5ComDesvioParaADireita() {
		var h = Up();
		// After one frame, an upward speed of 7 must be cut to 5 and x set to 2.7. At exactly 5, x
		// stays at -1, so the sideways change comes only with the cut.
		h.rb.velocity = new Vector2(-1, 7);
		Motor.Quadro();
		Assert.Equal(5, h.rb.velocity.y);
		Assert.Equal(2.7f, h.rb.velocity.x);
		h.rb.velocity = new Vector2(-1, 5);
		Motor.Quadro();
		Assert.Equal(-1, h.rb.velocity.x);
	}

	[Fact]
	public void PecasDoNivelAtualCortadasEDepoisONivelSeguinte() {
		var h = Up();
		// The ball is hidden so that nothing kills it, and each frame the rig is moved onto the
		// current piece. Over the 16 frames the levels must appear in the order nivel1, nivel2,
		// nivel3, VetorPlataformas, and each pair of choices must come from a single array.
		h.gameObject.active = false;
		var r = Achar("respaw").GetComponent<respaw>();
		var a = Achar("a").transform;
		GameObject[][] niveis = { r.nivel1, r.nivel2, r.nivel3, r.VetorPlataformas };
		var ordem = new List<int>();
		for (int i = 0; i < 16; i++) {
			Assert.Equal(2, r.vetorRand.Length);
			int nivel = System.Array.FindIndex(niveis, n => r.vetorRand.All(p => n.Contains(p)));
			if (ordem.Count == 0 || ordem.Last() != nivel) ordem.Add(nivel);
			if (r.PlataformaAtual.name.EndsWith("(Clone)"))
				Assert.Contains(r.PlataformaAtual.name, r.vetorRand.Select(p => p + "(Clone)"));
			a.position = r.PlataformaAtual.transform.position;
			Motor.Quadro();
		}
		Assert.Equal(new[] { 0, 1, 2, 3 }, ordem);
		heroi.gameover = true;
		var atual = r.PlataformaAtual;
		Motor.Quadro();
		Assert.Same(atual, r.PlataformaAtual);
	}

	[Fact]
	public void SemPontoDeControleOuSemVidasVaiDiretoAoFimDeJogo() {
		// In the first case revive is saved but no checkpoint is passed; in the second the
		// checkpoint is passed but revive is 0. Both deaths must show the game-over panel and not
		// the revive panel.
		PlayerPrefs.SetInt("revive", 1);
		Morrer(Up());
		Assert.True(Achar("PainelGameOver"));
		Assert.False(Achar("PainelRevive"));
		PlayerPrefs.SetInt("revive", 0);
		var h = Up();
		PassarPeloPontoDeControle(h);
		Morrer(h);
		Assert.True(Achar("PainelGameOver"));
		Assert.False(Achar("PainelRevive"));
	}

	[Fact]
	public void ReviveEsperaCincoSegundosMenosOsToques() {
		PlayerPrefs.SetInt("revive", 1);
		var h = Up();
		PassarPeloPontoDeControle(h);
		Morrer(h);
		var g = Achar("GameOver").GetComponent<gameover>();
		// At 1/60 s a frame, 150 frames is 2.5 s, and the bar must be half full. After NoRevive
		// the revive panel still shows 260 frames after the death and is gone by 270.
		Quadros(150);
		Assert.Equal(0.5f, g.imgReviveBtn.fillAmount, 2);
		g.NoRevive();
		Quadros(110);
		Assert.True(Achar("PainelRevive"));
		Assert.False(Achar("PainelGameOver"));
		Quadros(10);
		Assert.False(Achar("PainelRevive"));
		Assert.True(Achar("PainelGameOver"));
	}

	[Fact]
	public void BotoesDoFimDeJogo() {
		Up();
		var fim = Achar("GameOver");
		Achar("Pausa").SendMessage("pause");
		fim.SendMessage("cont");
		Motor.Quadro();
		Assert.Equal(0.01f, Time.timeScale);
		Quadros(91);
		heroi.gameover = true;
		// A second FimGame must not break the ball again. FindGameObjectsWithTag skips the
		// template, so exactly one skin copy must exist.
		fim.SendMessage("FimGame");
		fim.SendMessage("FimGame");
		Assert.True(Achar("PainelGameOver"));
		Assert.Single(GameObject.FindGameObjectsWithTag("skin"));
		fim.SendMessage("menu");
		Motor.Quadro();
		Assert.Equal("menuprincipal", Application.loadedLevelName);

		var h = Up();
		Achar("GameOver").SendMessage("play");
		Motor.Quadro();
		Assert.False(h);
		h = Achar("player").GetComponent<heroi>();
		Tecla(KeyCode.Space);
		Assert.False(h);
		Achar("GameOver").SendMessage("quit");
		Assert.True(Motor.saiu);
	}

	[Fact]
	public void MoedaDobradaSoDepoisDaCompra() {
		var h = Up();
		var gc = (MainInGame)Achar("_GC").GetComponent("MainInGame");
		gc.PlayerData.MarcarComprado("com.ixdario.hardup.double_coins");
		h.transform.position = Achar("Coin").transform.position;
		Motor.Quadro();
		Assert.Equal(2, h.coins);
	}

	[Fact]
	public void PausaIgnoradaNoFimDeJogoEVoltaSoDaPausa() {
		var h = Up();
		var pausa = Achar("Pausa");
		pausa.SendMessage("Retornar");
		Motor.Quadro();
		Assert.False(Achar("Contagem"));
		Assert.Equal(1, Time.timeScale);
		Morrer(h);
		pausa.SendMessage("pause");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Achar("PainelPausa"));
	}

	[Fact]
	public void TuboPorGatilhoMataECeifadorNaoQuebraABola() {
		var h = Up();
		// This extra tubo has a trigger collider and no body, yet it still meets the ball, because
		// the ball has one.
		Corpo(Novo<Transform>("tubo", 0, 20, "tubo"), gatilho: true, fixo: true);
		h.transform.position = new Vector3(0, 20, 0);
		Motor.Quadro();
		Assert.True(heroi.gameover);
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("skin").Length);
		Assert.Equal(1, PlayerPrefs.GetInt("isDead"));

		h = Up();
		h.coins = 2;
		h.transform.position = Achar("ceifador").transform.position;
		Motor.Quadro();
		Assert.True(heroi.gameover);
		Assert.False(h.gameObject.active);
		Assert.Single(GameObject.FindGameObjectsWithTag("skin"));
		Assert.Equal(2, PlayerPrefs.GetInt("coinsTemp"));
	}

	[Fact]
	public void RecordeGuardaOMelhor() {
		PlayerPrefs.SetInt("score", 5);
		Up();
		Tecla(KeyCode.RightArrow);
		Quadros(20);
		Assert.Equal(1, PlayerPrefs.GetInt("pontos"));
		Assert.Equal(5, PlayerPrefs.GetInt("score"));
		Assert.Equal("5", Achar("Recorde").GetComponent<Text>().text);
	}

	[Fact]
	public void RigSobeEmDobroComToqueEParaNoFimDeJogo() {
		Up();
		var a = Achar("a").transform;
		Motor.toques.Add(new Touch { position = new Vector2(600, 300), phase = TouchPhase.Began });
		Tecla(KeyCode.RightArrow);
		float y = a.position.y;
		Quadros(30);
		// The rig must climb 2.7 in 30 frames, which is half a second at 1/60 s a frame, and then
		// hold still once the game is over.
		Assert.Equal(y + 2.7f, a.position.y, 2);
		heroi.gameover = true;
		y = a.position.y;
		Quadros(10);
		Assert.Equal(y, a.position.y);
	}
}
