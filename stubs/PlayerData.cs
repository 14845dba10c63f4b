// Stand-in for the app store's record of purchases: no store is reached and every product reads unpaid.
// Only the tests' own call may mark one bought.
using System.Collections.Generic;

public class PlayerData {
	readonly HashSet<string> comprados = new HashSet<string>();

	public bool GetStatus(string productId) { return comprados.Contains(productId); }

	internal void MarcarComprado(string productId) { comprados.Add(productId); }
}
