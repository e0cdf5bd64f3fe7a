using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Server data, mail, Facebook and Twitter: each call goes to the native side, IOSUserSDKManager.
/// </summary>
public class User
{
    /// <summary>
    /// What SDKLinkUI hands the native side's messages to.
    /// </summary>
    internal SDKCallbackInf callback;
    private static int shareCount = 0;

    /// <summary>
    /// Hands the game's getters to the native side and asks it for the server's control data.
    /// </summary>
    internal void Init()
    {
        callback = new SDKCallbackInf { callback = JALDELIX.mInf };
        SDKGetterInf getter = new SDKGetterInf { callback = JALDELIX.mInf };
        IOSUserSDKManager.Instance.Init(getter.getUserData, getter.GetActivityNeedDataJson, OnGotControlData);
    }

    /// <summary>
    /// data is a JSON object; each of its values is kept as text for JALDELIX.GetServerParamB/I/F/S.
    /// </summary>
    private void OnGotControlData(string data)
    {
        JALDELIX.serverControlData = data;
        JALDELIX.serverDynamicData.Clear();
        try
        {
            foreach (KeyValuePair<string, object> pair in (Dictionary<string, object>)__Json.Deserialize(data))
            {
                JALDELIX.serverDynamicData[pair.Key] = Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
            }
        }
        catch (Exception e)
        {
            Debug.LogError("User cannot read the server data " + data + ": " + e.Message);
        }
    }

    public void exitGame()
    {
        IOSUserSDKManager.Instance.exitGame();
    }

    public void getFBFriends()
    {
        IOSUserSDKManager.Instance.getFBFriends();
    }

    public void sendMessageToFB(string message)
    {
        IOSUserSDKManager.Instance.sendMessageToFB(message);
    }

    public void shareFackbook(Action<bool> result, string imagePath)
    {
        IOSUserSDKManager.Instance.shareFackbook(ShareResultObject(result), imagePath);
    }

    public void shareFackbookSlient(Action<bool> result, string imagePath)
    {
        IOSUserSDKManager.Instance.shareFackbookSlient(ShareResultObject(result), imagePath);
    }

    public void shareTwitter(Action<bool> result, string imagePath)
    {
        IOSUserSDKManager.Instance.shareTwitter(ShareResultObject(result), imagePath);
    }

    /// <summary>
    /// The native side answers a share with UnitySendMessage(name, "OnResult", code) to the object
    /// of this name.
    /// </summary>
    private static string ShareResultObject(Action<bool> result)
    {
        string name = "OnShareResult" + (++shareCount);
        new GameObject(name).AddComponent<OnShareResult>().callback = result;
        return name;
    }

    public int getNeverReadMailNum()
    {
        return IOSUserSDKManager.Instance.getNeverReadMailNum();
    }
}
