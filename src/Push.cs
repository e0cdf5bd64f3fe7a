using System;
using System.Collections.Generic;

/// <summary>
/// Game promotion, ads, videos and banners: each call goes to the native side, IOSPushSDKManager.
/// </summary>
internal class Push
{
    internal void Init()
    {
        IOSPushSDKManager.Instance.Init();
    }

    /// <summary>
    /// The answer is the promotion server's JSON array. Games that GameShowData.Parse can't read are
    /// left out, and text that isn't an array gives an empty list.
    /// </summary>
    public void GetGamePromotionData(bool isOnlyForOne, int positioin, Action<List<GameShowData>> _onGotDatas)
    {
        IOSPushSDKManager.Instance.GetGamePromotionData(positioin, data =>
        {
            if (JALDELIX._onGotPackageListDataEvent != null)
                JALDELIX._onGotPackageListDataEvent(data);

            List<GameShowData> games = new List<GameShowData>();
            List<object> items = null;
            try
            {
                items = __Json.Deserialize(data) as List<object>;
            }
            catch (Exception)
            {
            }
            if (items != null)
            {
                foreach (object item in items)
                {
                    GameShowData game = GameShowData.Parse(item as Dictionary<string, object>);
                    if (game != null)
                        games.Add(game);
                }
            }
            if (isOnlyForOne && games.Count > 1)
                games.RemoveRange(1, games.Count - 1);
            _onGotDatas(games);
        });
    }

    public void SendGamePromotionLog(int position, int adId)
    {
        IOSPushSDKManager.Instance.SendGamePromotionLog(position, adId);
    }

    /// <summary>
    /// The native side opens the game by its url scheme where it is installed, else its download link.
    /// </summary>
    public void CallPushEvent(GameShowData item, int position)
    {
        IOSPushSDKManager.Instance.CallPushEvent(item.id, item.packageName, item.downloadUrl, position);
    }

    public void SetIsVIP(bool isVIP)
    {
        IOSPushSDKManager.Instance.SetIsVIP(isVIP);
    }

    public void SetQUARORIOWallTipsFormatAndBaisicMoneyNum(string tipsFormat, int basicMoney)
    {
        IOSPushSDKManager.Instance.SetQUARORIOWallTipsFormatAndBaisicMoneyNum(tipsFormat, basicMoney);
    }

    /// <summary>
    /// Success is true only when what was shown played to its end.
    /// </summary>
    public void ShowAdAndVideo(int position, Action<bool, PushType, AdPlayResultCode, int> resultCB)
    {
        IOSPushSDKManager.Instance.ShowAdAndVideo(position, (type, result) =>
        {
            AdPlayResultCode code = (AdPlayResultCode)result;
            resultCB(code == AdPlayResultCode.Finished, (PushType)type, code, position);
        });
    }

    public void ShowBanner(int position, Action<bool> resultCB)
    {
        IOSPushSDKManager.Instance.ShowBanner(position, resultCB);
    }

    public void ShowBanner(int position, int width, int height, int xOffsetOfLeft, int yOffsetOfBottom, Action<bool> resultCB)
    {
        IOSPushSDKManager.Instance.ShowBanner(position, width, height, xOffsetOfLeft, yOffsetOfBottom, resultCB);
    }

    public void HideBanner()
    {
        IOSPushSDKManager.Instance.HideBanner();
    }

    public void DestroyBanner()
    {
        IOSPushSDKManager.Instance.DestroyBanner();
    }

    public void ResumeBanner()
    {
        IOSPushSDKManager.Instance.ResumeBanner();
    }

    public bool HasBannerShow()
    {
        return IOSPushSDKManager.Instance.HasBannerShow();
    }
}
