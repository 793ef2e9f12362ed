using UnityEngine;

/// <summary>
/// The player's coin wallet, kept in PlayerPrefs so coins outlive the run.
/// </summary>
public static class PlayerData {
	const string CurrencyKey = "Currency";

	public static int GetCurrency () {
		return PlayerPrefs.GetInt (CurrencyKey);
	}

	public static void AddCurrency (int amount) {
		PlayerPrefs.SetInt (CurrencyKey, GetCurrency () + amount);
	}

	public static void DeductCurrency (int amount) {
		PlayerPrefs.SetInt (CurrencyKey, GetCurrency () - amount);
	}
}
