using System;
using System.Collections.Generic;
using UnityEngine;

internal class SDKGetterInf
{     
    internal SDKCallback callback;

    void PrintLog(string message)
    {
        Debug.LogError("SDKGetterInf " + message);
    }

    /// <summary>
    /// 获取游戏金币数
    /// </summary>
    /// <returns></returns>
    internal String getUserData()
    {
        PrintLog("getUserData");
        // Without a callback this returns an empty string.
        if (callback != null)
            return callback.GetUserData();

        return ""; 
    }   


    /// <summary>
    /// 获取游戏活动需要的最新数据
    /// json{"dropCount":"","level":"","dayCharge":"","totalPrice":"","score":""}
    /// </summary>
    /// <returns></returns>
    internal string GetActivityNeedDataJson()
    {
        PrintLog("GetActivityNeedData");
        Dictionary<string, object> dic = new Dictionary<string, object>();
        // Reads JALDELIX.mInf, not this class's callback, so Init must have run. score and level
        // serialize as numbers and the pay totals as floats.
        dic["score"] = JALDELIX.mInf.GetMaxScore();
        dic["dropCount"] = JALDELIX.mInf.GetUserData();
        dic["level"] = JALDELIX.mInf.GetGameLevel(true);
        dic["dayCharge"] = JALDELIX.TodayPay;
        dic["totalPrice"] = JALDELIX.TotalPay;
        return __Json.Serialize(dic);
    }
}
