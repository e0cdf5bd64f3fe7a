using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Mounted in the scene by the game, with the pay points that JALDELIX.DoCharge buys.
/// </summary>
public class U3DPayConfig : MonoBehaviour
{
    [Serializable]
    public class PayItem
    {
        /// <summary>
        /// The cId that the game passes to JALDELIX.DoCharge.
        /// </summary>
        public int id;
        /// <summary>
        /// App Store product id.
        /// </summary>
        public string productId;
        public float iosPrice;
        public float gpPrice;
    }

    public List<PayItem> payItems = new List<PayItem>();

    /// <summary>
    /// Null when the scene has no U3DPayConfig or it has no pay point with that id.
    /// </summary>
    public static PayItem GetPayItem(int chargeId)
    {
        U3DPayConfig config = FindObjectOfType<U3DPayConfig>();
        if (config == null)
            return null;
        return config.payItems.Find(item => item.id == chargeId);
    }
}
