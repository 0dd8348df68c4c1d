/*
 * Stand-in for the analytics service: reports each event as a line on standard output.
 */
using UnityEngine;

public static class GA_Analytics
{
    public static void AddVirtualCurrency(string currency, float amount, string itemType)
    {
        Debug.Log("[Analytics] +" + amount + " " + currency + " " + itemType);
    }

    public static void RemoveVirtualCurrency(string currency, float amount, string itemType, string itemId)
    {
        Debug.Log("[Analytics] -" + amount + " " + currency + " " + itemType + " " + itemId);
    }
}
