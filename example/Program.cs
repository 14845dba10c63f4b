// The host's part: opens a scene, plays one frame for each line of standard input and prints what the
// screen shows after it.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static class Program {
	static void Main(string[] args) {
		Cenas.Registrar();
		// The scene name comes from the first argument, otherwise the main menu; an unregistered
		// name leaves the scene empty, since Carregar only logs it.
		Motor.Carregar(args.Length > 0 ? args[0] : "menuprincipal");
		string linha;
		// The loop ends at the end of input, or once Application.Quit has set saiu.
		while (!Motor.saiu && (linha = Console.ReadLine()) != null) {
			string[] p = linha.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			int quadros = 1;
			KeyCode tecla;
			// An empty line sets nothing but still runs one frame and prints the screen.
			if (p.Length == 0) { }
			else if (p[0] == "click" && p.Length == 2) Motor.clique = GameObject.Find(p[1]);
			else if (p[0] == "mouse" && p.Length == 3) Motor.mouse = new Vector2(Numero(p[1]), Numero(p[2]));
			else if (p[0] == "touch" && p.Length == 3) Motor.toques.Add(new Touch { position = new Vector2(Numero(p[1]), Numero(p[2])), phase = TouchPhase.Began });
			else if (p[0] == "press" && p.Length == 3 && GameObject.Find(p[1])) GameObject.Find(p[1]).SendMessage(p[2]);
			else if (p[0] == "wait" && p.Length == 2) quadros = (int)Numero(p[1]);
			else if (p.Length == 1 && Enum.TryParse(p[0], out tecla)) Motor.teclas.Add(tecla);
			else { Console.WriteLine("? " + linha); continue; }
			// Input set above lasts only for the first of these frames, because Quadro clears it;
			// "wait 0" prints the screen without running any frame.
			for (int i = 0; i < quadros && !Motor.saiu; i++) Motor.Quadro();
			Console.WriteLine(Motor.saiu ? "quit" : Tela());
		}
	}

	/// <summary>
	/// Invariant culture, so "1.5" parses the same in every locale.
	/// </summary>
	static float Numero(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>The level, each active Text, the panels that show, and the ball's position.</summary>
	static string Tela() {
		// Only active objects count, so a Text on a hidden object is left out.
		var textos = UnityEngine.Object.FindObjectsOfType(typeof(Text)).Cast<Text>().Select(t => t.name + "=" + t.text);
		var paineis = Cenas.Paineis.Where(n => GameObject.Find(n));
		GameObject bola = GameObject.Find("player");
		string onde = bola ? string.Format(CultureInfo.InvariantCulture, "ball ({0:0.00}, {1:0.00})", bola.transform.position.x, bola.transform.position.y) : "no ball";
		return Application.loadedLevelName + " | " + string.Join(" ", textos) + " | " + string.Join(" ", paineis) + " | " + onde;
	}
}
