// Stand-in for the native iOS App Store purchase; billing is not rebuilt. It answers unpaid.
using System;
using UnityEngine;

public class IOSPaySDKManager
{
    public static readonly IOSPaySDKManager Instance = new IOSPaySDKManager();

    /// <summary>
    /// Only a test's own call sets this, to have a purchase answered paid.
    /// </summary>
    public bool answerPaid = false;

    public void Pay(string productId, Action<bool> onResult)
    {
        Debug.Log("IOSPaySDKManager.Pay(" + productId + "): " + (answerPaid ? "paid" : "unpaid"));
        onResult(answerPaid);
    }
}
