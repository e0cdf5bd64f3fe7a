using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Buys U3DPayConfig's pay points from the App Store and keeps what was paid in PlayerPrefs, each
/// value encoded with __MD5Code. TodayPay belongs to the day saved with it.
/// </summary>
internal class Payment
{
    internal const string TotalPayKey = "JALDELIX_TotalPay";
    internal const string TodayPayKey = "JALDELIX_TodayPay";
    internal const string PayDayKey = "JALDELIX_PayDay";

    public float TotalPay { get; private set; }
    public float TodayPay { get; private set; }

    private static string Today
    {
        get { return DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture); }
    }

    internal void Init()
    {
        TotalPay = ReadFloat(TotalPayKey);
        TodayPay = Read(PayDayKey) == Today ? ReadFloat(TodayPayKey) : 0f;
    }

    /// <summary>
    /// An unknown cId asks the store nothing and answers false; an unpaid answer changes nothing.
    /// </summary>
    public void DoCharge(int cId, bool isBuyItem, int itemIdFor, int consumePath, Action<bool> _callback)
    {
        U3DPayConfig.PayItem item = U3DPayConfig.GetPayItem(cId);
        if (item == null)
        {
            Debug.LogError("U3DPayConfig has no pay point " + cId);
            _callback(false);
            return;
        }

        IOSPaySDKManager.Instance.Pay(item.productId, paid =>
        {
            if (paid)
            {
                // Reads the totals back, so a TodayPay of an earlier day starts again from 0.
                Init();
                TotalPay += item.iosPrice;
                TodayPay += item.iosPrice;
                Write(TotalPayKey, TotalPay.ToString("R", CultureInfo.InvariantCulture));
                Write(TodayPayKey, TodayPay.ToString("R", CultureInfo.InvariantCulture));
                Write(PayDayKey, Today);
                PlayerPrefs.Save();
                JALDELIX.log.SendPaymentLog(isBuyItem, cId, itemIdFor, consumePath);
            }
            _callback(paid);
        });
    }

    private static string Read(string key)
    {
        return __MD5Code.Decode(PlayerPrefs.GetString(key, ""));
    }

    private static float ReadFloat(string key)
    {
        float value;
        float.TryParse(Read(key), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        return value;
    }

    private static void Write(string key, string value)
    {
        PlayerPrefs.SetString(key, __MD5Code.Encode(value));
    }
}
