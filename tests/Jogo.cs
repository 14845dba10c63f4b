// What every test starts from: an empty stand-in, no saved data, the host's scenes, and short ways to run frames.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Jogo {
	protected Jogo() {
		Motor.Limpar();
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Cenas.Registrar();
	}

	protected static void Quadros(int n) {
		for (int i = 0; i < n; i++) Motor.Quadro();
	}

	protected static void Tecla(KeyCode tecla) {
		Motor.teclas.Add(tecla);
		Motor.Quadro();
	}

	protected static GameObject Achar(string nome) { return GameObject.Find(nome); }

	/// <summary>Opens "up" past the first-play tip and runs its first frame.</summary>
	protected static heroi Up() {
		PlayerPrefs.SetInt("primeiraGo", 1);
		Motor.Carregar("up");
		Motor.Quadro();
		return Achar("player").GetComponent<heroi>();
	}

	protected static void Morrer(heroi h) {
		h.transform.position = Achar("tubo").transform.position;
		Motor.Quadro();
	}

	protected static void PassarPeloPontoDeControle(heroi h) {
		h.transform.position = Achar("checkpoint").transform.position;
		Motor.Quadro();
	}

	/// <summary>An object at (x, y) holding T, made as the engine makes one.</summary>
	protected static T Novo<T>(string nome, float x = 0, float y = 0, string tag = "Untagged") where T : Component, new() {
		var g = new GameObject(nome) { tag = tag };
		g.transform.position = new Vector3(x, y, 0);
		return g.GetComponent<T>() ?? g.AddComponent<T>();
	}

	/// <summary>Gives the object a 1 x 1 collider and, unless fixo, a body with the given gravity.</summary>
	protected static Rigidbody2D Corpo(Component c, float gravidade = 0, bool gatilho = false, bool fixo = false) {
		c.gameObject.AddComponent<Collider2D>().isTrigger = gatilho;
		if (fixo) return null;
		var rb = c.gameObject.AddComponent<Rigidbody2D>();
		rb.gravityScale = gravidade;
		return rb;
	}
}
