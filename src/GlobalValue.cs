public class GlobalValue {

	// The PlayerPrefs key of the coin total.
	public const string Coins = "Coins";
}
