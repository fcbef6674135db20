// Stand-in for the Prime31 Google in-app billing plugin. No store is reached: every purchase
// answers unpaid, and nothing is credited. Only a test's own call (Answer) may make it answer
// paid or already owned. It reports through its own events, which the game's
// GoogleIABEventListener handles.
using System;
using UnityEngine;

namespace Prime31
{
	public class GoogleIAB
	{
		/// <summary>Google Play's answer for an item the buyer already owns.</summary>
		internal const int ItemAlreadyOwned = 7;

		internal enum Reply { Unpaid, Paid, Owned }

		internal static Reply Answer = Reply.Unpaid;

		public static event Action<string> purchaseSucceededEvent;

		public static event Action<string, int> purchaseFailedEvent;

		public static void init(string publicKey) { Engine.Print("billing: init"); }

		public static void queryInventory(string[] skus) { Engine.Print("billing: inventory of " + skus.Length + " products"); }

		public static void consumeProducts(string[] skus) { Engine.Print("billing: consume " + skus.Length + " products"); }

		public static void purchaseProduct(string sku, string developerPayload)
		{
			if (Answer == Reply.Paid)
			{
				Engine.Print("billing: purchase " + sku + ": paid");
				if (purchaseSucceededEvent != null) purchaseSucceededEvent(sku);
			}
			else
			{
				Engine.Print("billing: purchase " + sku + ": " + (Answer == Reply.Owned ? "already owned" : "unpaid"));
				if (purchaseFailedEvent != null) purchaseFailedEvent(sku, Answer == Reply.Owned ? ItemAlreadyOwned : 1);
			}
		}
	}
}
