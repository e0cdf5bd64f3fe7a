using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hands the items that the native side sends to SDKLinkUI on to the game.
/// </summary>
internal class SDKCallbackInf
{
    internal SDKCallback callback;

    /// <summary>
    /// data is a JSON array of items, each {"id": …, "count": …}.
    /// </summary>
    internal void giveUserReward(string data)
    {
        OnGotItems(data, 1);
    }

    /// <summary>
    /// The same text as giveUserReward; the game gets each count negated.
    /// </summary>
    internal void reduceUserItems(string items)
    {
        OnGotItems(items, -1);
    }

    /// <summary>
    /// Text that isn't such an array is logged, and the game is not called.
    /// </summary>
    private void OnGotItems(string data, int sign)
    {
        List<GRewardItem> items = new List<GRewardItem>();
        try
        {
            foreach (object obj in (List<object>)__Json.Deserialize(data))
            {
                Dictionary<string, object> item = (Dictionary<string, object>)obj;
                items.Add(new GRewardItem { id = Convert.ToInt32(item["id"]), count = sign * Convert.ToInt32(item["count"]) });
            }
        }
        catch (Exception e)
        {
            Debug.LogError("SDKCallbackInf cannot read the items " + data + ": " + e.Message);
            return;
        }
        callback.OnGotServerData(data, items);
    }
}
