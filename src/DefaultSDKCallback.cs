using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Fallback that JALDELIX.Init installs when given no callback. It only logs events, returns empty
/// user data, and reports score and level as 1.
/// </summary>
class DefaultSDKCallback : SDKCallback
{
    public void OnMailCountChanged(int count)
    {
        Debug.Log("OnMailCountChanged:" + count);
    }

    public void UseUIMode(int modeId)
    {
        Debug.Log("UseUIMode:" + modeId);
    }

    public void OnGotServerData(string data, List<GRewardItem> items)
    {
        Debug.Log("OnGotServerData:" + data);
    }

    public string GetUserData()
    {
        return "";
    }

    public void JumpPage(string data)
    {
        Debug.Log("JumpPage:" + data);
    }

    public int GetMaxScore()
    {
        return 1;
    }

    public int GetGameLevel(bool isMax)
    {
        return 1;
    }

    public void ShowTips(string tip)
    {
        Debug.LogError("ShowTips:" + tip);
    }
}
