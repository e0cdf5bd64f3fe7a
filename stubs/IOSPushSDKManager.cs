// Stand-in for the native ad network, banner view and game-promotion server; they are not rebuilt.
// Every call prints itself, and the values handed on stay readable in the public fields.
using System;
using UnityEngine;

public class IOSPushSDKManager
{
    public static readonly IOSPushSDKManager Instance = new IOSPushSDKManager();

    /// <summary>
    /// The promotion server's answer: a JSON array of games.
    /// </summary>
    public string promotionData = "[]";
    /// <summary>
    /// What ShowAdAndVideo answers: 0 ad or 1 video, and 0 played to its end, 1 closed early or 2 nothing to show.
    /// </summary>
    public int adType = 1;
    public int adResult = 0;
    public bool bannerExists;
    public bool bannerShown;
    public string lastPromotionLog;
    public string lastOpenedGame;
    public bool isVIP;
    public string wallTipsFormat;
    public int basicMoney;

    private static string Print(string call, params object[] args)
    {
        string text = string.Join(", ", args);
        Debug.Log("IOSPushSDKManager." + call + "(" + text + ")");
        return text;
    }

    public void Init()
    {
        Print("Init");
    }

    public void GetGamePromotionData(int position, Action<string> onAnswer)
    {
        Print("GetGamePromotionData", position);
        onAnswer(promotionData);
    }

    public void SendGamePromotionLog(int position, int adId)
    {
        lastPromotionLog = Print("SendGamePromotionLog", position, adId);
    }

    public void CallPushEvent(int id, string packageName, string downloadUrl, int position)
    {
        lastOpenedGame = Print("CallPushEvent", id, packageName, downloadUrl, position);
    }

    public void SetIsVIP(bool isVIP)
    {
        Print("SetIsVIP", isVIP);
        this.isVIP = isVIP;
    }

    public void SetQUARORIOWallTipsFormatAndBaisicMoneyNum(string tipsFormat, int basicMoney)
    {
        Print("SetQUARORIOWallTipsFormatAndBaisicMoneyNum", tipsFormat, basicMoney);
        wallTipsFormat = tipsFormat;
        this.basicMoney = basicMoney;
    }

    public void ShowAdAndVideo(int position, Action<int, int> onEnded)
    {
        Print("ShowAdAndVideo", position);
        onEnded(adType, adResult);
    }

    public void ShowBanner(int position, Action<bool> onShown)
    {
        ShowBanner(position, 0, 0, 0, 0, onShown);
    }

    public void ShowBanner(int position, int width, int height, int xOffsetOfLeft, int yOffsetOfBottom, Action<bool> onShown)
    {
        Print("ShowBanner", position, width, height, xOffsetOfLeft, yOffsetOfBottom);
        bannerExists = bannerShown = true;
        onShown(bannerShown);
    }

    public void HideBanner()
    {
        Print("HideBanner");
        bannerShown = false;
    }

    public void ResumeBanner()
    {
        Print("ResumeBanner");
        bannerShown = bannerExists;
    }

    public void DestroyBanner()
    {
        Print("DestroyBanner");
        bannerExists = bannerShown = false;
    }

    public bool HasBannerShow()
    {
        return bannerShown;
    }
}
