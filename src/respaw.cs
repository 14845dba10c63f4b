/*
 * Extends the level: when the spawner comes within 15 units of the last platform, it places the
 * next shuffled prefab at that platform's child named fim. Levels run nivel1 to nivel3, then
 * VetorPlataformas repeats. Spawning stops once heroi.gameover is set.
 */
using System;
using UnityEngine;

[Serializable]
public class respaw : MonoBehaviour
{
    public GameObject[] VetorPlataformas;
	public GameObject[] nivel1;
	public GameObject[] nivel2;
	public GameObject[] nivel3;
    public GameObject PlataformaAtual;
    public int QntFilhos;
    public float ditancia;
    public int i;
    public int p;
    public int n;
    public GameObject tmp;
    public int k;
    public object[] arr = new object[0];
    public Vector3 PosicaoFim;
    public object[] vetorRand = new object[0];
    public int indicePlataformaAtual;
	public int nivel;
	public int na;

    /// <summary>
    /// Swaps happen in the chosen inspector array itself, so each call starts from the previous
    /// order. The result keeps Length minus 6 elements, so 10 prefabs yield 4.
    /// </summary>
    public virtual GameObject[] Randomiza(int nivel)
    {
		GameObject[] game = null;
		if(nivel == 1)
			game = nivel1;
		else if(nivel ==2)
			game = nivel2;
		else if(nivel ==3)
			game = nivel3;
		else if(nivel == 0)
			game =VetorPlataformas;
        p = 0;
		while(p < game.Length) {
			// Random.Range with ints excludes the top value, so any element may be chosen as n.
			n = UnityEngine.Random.Range(0, game.Length);
			tmp = game[n];
			game[n]= game[p];
			game[p] = tmp;
			p++;
		}
	   GameObject[] randomGame =null;
	   randomGame = new GameObject[game.Length-6];
	      p = 0;
	      while(p<game.Length-6){
		  	randomGame[p] = game[p];
		  	p++;
		  }
        return randomGame;
    }
	
    public virtual void Start()
    {
		nivel = 1;
		vetorRand = Randomiza(nivel);
		
         Debug.Log(vetorRand[0]);        
        indicePlataformaAtual = 0;
		 na = 0;
    }

    public virtual void Update()
    {
		 if (heroi.gameover)
	     {
	       return;
	     }
        ditancia = Vector2.Distance(this.PlataformaAtual.transform.position, this.transform.position);
        if (ditancia < 15)
        {
			// PlataformaAtual must be set in the inspector to the first platform. Each platform
			// reached is renamed p0, p1 and so on.
			PlataformaAtual.transform.name = "p"+na;
            QntFilhos = PlataformaAtual.transform.GetChildCount();
            this.i = 0;
            while (this.i < QntFilhos)
            {
                if (this.PlataformaAtual.transform.GetChild(this.i).name == "fim")
                {
                    this.PosicaoFim = this.PlataformaAtual.transform.GetChild(this.i).position;
                }
                this.i++;
            }
			
            // A used-up list is only refilled on this frame; the next frame, still within 15
            // units, spawns from the new list.
            if (this.indicePlataformaAtual < vetorRand.Length)
            {	
                this.PlataformaAtual = (GameObject) Instantiate((UnityEngine.Object) vetorRand[indicePlataformaAtual], this.PosicaoFim, Quaternion.identity);
                this.indicePlataformaAtual++;
				na++;
            }
            else if (this.indicePlataformaAtual == vetorRand.Length)
			{
            if (nivel < 3)
				{
					nivel++;
					vetorRand = Randomiza(nivel);
					indicePlataformaAtual = 0;
					
				}
				else
				{
					vetorRand = Randomiza(0);
					indicePlataformaAtual = 0;
				}
            }
        }
    }
}
