// Stand-in for the native side of the game's server, mail, Facebook and Twitter; they are not rebuilt.
// It answers at once: the control data below, and a share as a signed-in account would.
using System;
using UnityEngine;

public class IOSUserSDKManager
{
    public static readonly IOSUserSDKManager Instance = new IOSUserSDKManager();

    /// <summary>
    /// The server's control data: a JSON object as text.
    /// </summary>
    public string controlData = "{}";
    public int neverReadMailNum = 0;
    /// <summary>
    /// What a share answers through UnitySendMessage: "1" for shared.
    /// </summary>
    public string shareAnswer = "1";
    /// <summary>
    /// The game's getters, which the native pages ask when they need the game's data.
    /// </summary>
    public Func<string> getUserData;
    public Func<string> getActivityNeedDataJson;

    public void Init(Func<string> getUserData, Func<string> getActivityNeedDataJson, Action<string> onControlData)
    {
        Debug.Log("IOSUserSDKManager.Init");
        this.getUserData = getUserData;
        this.getActivityNeedDataJson = getActivityNeedDataJson;
        onControlData(controlData);
    }

    public void exitGame()
    {
        Debug.Log("IOSUserSDKManager.exitGame");
    }

    public void getFBFriends()
    {
        Debug.Log("IOSUserSDKManager.getFBFriends");
    }

    public void sendMessageToFB(string message)
    {
        Debug.Log("IOSUserSDKManager.sendMessageToFB(" + message + ")");
    }

    public void shareFackbook(string resultObject, string imagePath)
    {
        Share("shareFackbook", resultObject, imagePath);
    }

    public void shareFackbookSlient(string resultObject, string imagePath)
    {
        Share("shareFackbookSlient", resultObject, imagePath);
    }

    public void shareTwitter(string resultObject, string imagePath)
    {
        Share("shareTwitter", resultObject, imagePath);
    }

    private void Share(string call, string resultObject, string imagePath)
    {
        Debug.Log("IOSUserSDKManager." + call + "(" + imagePath + "): " + shareAnswer);
        GameObject.Find(resultObject).SendMessage("OnResult", shareAnswer);
    }

    public int getNeverReadMailNum()
    {
        return neverReadMailNum;
    }
}
