// Stand-in for the SIS billing kit. There is no store here: nothing is paid for, a purchase is refused,
// and only a test may mark a product as bought.
using System;
using System.Collections.Generic;

namespace SIS {
	public static class DBManager {
		internal static readonly HashSet<string> purchased = new HashSet<string>();

		public static bool isPurchased(string id) => purchased.Contains(id);
	}

	public static class IAPManager {
		public static void PurchaseProduct(string id) => Console.WriteLine("purchase of " + id + " refused: no store");
	}
}
