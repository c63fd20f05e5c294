// Stand-in for the JetFuel in-app billing plugin (JetFuel.InApp): billing answers unpaid.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The coin packs on sale. The plugin declares this outside its namespace; the store screen names
/// it without a using line.
/// </summary>
public static class Purchase
{
    public enum Items { COINS_1000, COINS_5000, COINS_10000 }
}

namespace JetFuel.InApp
{
    public class UnibillAdapter
    {
        private static UnibillAdapter instance;

        public static UnibillAdapter Instance
        {
            get
            {
                if (instance == null) instance = new UnibillAdapter();
                return instance;
            }
        }

        /// <summary>
        /// The store's price text for each pack, in Purchase.Items order. No price list is
        /// fetched here, so each pack reads "BUY".
        /// </summary>
        public List<string> _Currency = new List<string>();

        private UnibillAdapter()
        {
            foreach (Purchase.Items item in System.Enum.GetValues(typeof(Purchase.Items)))
                _Currency.Add("BUY");
        }

        /// <summary>Raised with the pack when its purchase does not complete.</summary>
        public event System.Action<Purchase.Items> PurchaseFailed;

        /// <summary>No payment is ever taken, so the purchase never completes and no coins are granted.</summary>
        public void InitPurchase(Purchase.Items item)
        {
            Debug.Log("UnibillAdapter.InitPurchase " + item + ": not paid, purchase not completed");
            if (PurchaseFailed != null) PurchaseFailed(item);
        }
    }
}
