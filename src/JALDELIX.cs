/*
 * Static front end that forwards game calls to the payment, analytics, push, user and play-log
 * objects, and answers lookups of server-supplied parameters. Init must run first. It stores the
 * game's callback in mInf, or a DefaultSDKCallback when given null, then creates fresh subsystem
 * objects and calls their Init. Last, it checks the scene for U3DPayConfig and SDKLinkUI. Before
 * Init, every forward except those to push reaches a null field. The server getters only read
 * serverDynamicData and fall back to the caller's default when a key is missing or its value does
 * not parse.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public class JALDELIX
{
    #region 事件回调
    /// <summary>
    /// The explicit accessors store handlers in the internal field below. Outside code can only
    /// subscribe or unsubscribe, while code in this assembly invokes the delegate.
    /// </summary>
    public static event Action<string> OnGotPackageListDataEvent
    {
        add
        {
            _onGotPackageListDataEvent += value;
        }
        remove
        {
            _onGotPackageListDataEvent -= value;
        }
    }
    internal static Action<string> _onGotPackageListDataEvent;
    #endregion

    #region 初始化
    private static Payment payment;
    private static Analystics analys;
    /// <summary>
    /// push gets an instance when the class loads and Init replaces it. The other subsystem fields
    /// stay null until Init runs.
    /// </summary>
    private static Push push = new Push();
    internal static __LogSender log;
    public static User user;
    internal static SDKCallback mInf = null;
    public static void Init(SDKCallback callback)
    {
        Debug.LogError("Init JALDELIX");

        if (callback == null)
        {
            // A null callback gets a fallback that only logs, so mInf is non-null after Init.
            mInf = new DefaultSDKCallback();
        }
        else
        {
            mInf = callback;
        }


        payment = new Payment();
        analys = new Analystics();
        push = new Push();
        user = new User();
        log = new __LogSender();
        user.Init();
        payment.Init();
        push.Init();
        analys.Init();
        log.Init();

        // FindObjectOfType returns null when no active instance exists. A missing config is only
        // logged, and Init carries on.
        U3DPayConfig config = UnityEngine.Object.FindObjectOfType<U3DPayConfig>();
        if (config == null)
        {
            Debug.LogError("你需要在场景中挂载U3DPayConfig脚本，用来配置各种计费点的信息");
        }
        SDKLinkUI linkUI = UnityEngine.Object.FindObjectOfType<SDKLinkUI>();
        if (linkUI == null)
        {
            // Creates the bridge object when none exists. Because the lookup runs first, calling
            // Init again does not add a second one.
            new GameObject("SDKLinkUI").AddComponent<SDKLinkUI>();
        }
    }
    #endregion

    #region 计费

    /// <summary>
    /// 第一个参数与U3DPayConfig脚本中配置的相对应
    /// </summary>
    /// <param name="cId"></param>
    public static void DoCharge(int cId, bool isBuyItem, int itemIdFor, int consumePath, Action<bool> _callback)
    {
        payment.DoCharge(cId, isBuyItem, itemIdFor, consumePath, _callback);
    }
    public static float TotalPay
    {
        get
        {
            return payment.TotalPay;
        }
    }
    public static float TodayPay
    {
        get
        {
            return payment.TodayPay;
        }
    }

    #endregion

    #region 幻想+，GP统计
    /// <summary>
    /// GP统计接口暂时未知
    /// </summary>
    /// <param name="category"></param>
    /// <param name="action"></param>
    /// <param name="label"></param>
    public static void SendGPLog(string category, string action, string label)
    {
        analys.SendLog(category, action, label);
    }
    #endregion





    #region 游戏导流插件
    public static void GetGamePromotionData(bool isOnlyForOne, int positioin, Action<List<GameShowData>> _onGotDatas)
    {
        Debug.LogError("GetGamePromotionData" );
        push.GetGamePromotionData(isOnlyForOne, positioin, _onGotDatas);
    }

    public static void SendGamePromotionLog(int position, int adId)
    {
        push.SendGamePromotionLog(position, adId);
    }


    public static void CallPushEvent(GameShowData item, int position)
    {

        push.CallPushEvent(item, position);
    }


    public static void SetIsVIP(bool isVIP)
    {
        push.SetIsVIP(isVIP);
    }



    public static void SetQUARORIOWallTipsFormatAndBaisicMoneyNum(string tipsFormat, int basicMoney)
    {
        // Turns a .NET placeholder into a printf-style positional integer. "Get {0} coins" becomes
        // "Get %1$d coins", and "Bonus" with no placeholder becomes "Bonus+ %1$d". Replace
        // rewrites every {0}, and a null format throws here.
        if (!tipsFormat.Contains("{0}"))
        {
            tipsFormat += "+ %1$d";
        }
        else
        {
            tipsFormat = tipsFormat.Replace("{0}", "%1$d");
        }
        push.SetQUARORIOWallTipsFormatAndBaisicMoneyNum(tipsFormat, basicMoney);
    }
    #endregion

    #region 广告视频 banner
    public static void ShowAdAndVideo(int position, Action<bool, PushType, AdPlayResultCode, int> resultCB)
    {
        push.ShowAdAndVideo(position, resultCB);

    }
    public static void ShowBanner(int position, Action<bool> resultCB)
    {
        push.ShowBanner(position, resultCB);
    }

    public static void ShowBanner(int position, int width, int height,int xOffsetOfLeft, int yOffsetOfBottom, Action<bool> resultCB)
    {
        push.ShowBanner(position, width,height, xOffsetOfLeft, yOffsetOfBottom, resultCB);
    }

    public static void HideBanner()
    {
        push.HideBanner();
    }

    public static void DestroyBanner()
    {
        push.DestroyBanner();
    }

    public static void ResumeBanner()
    {
        push.ResumeBanner();
    }

    public static bool HasBannerShow()
    {
        return push.HasBannerShow();
    }

    #endregion

    #region 统计游戏数据
    #region IOS

    public static void SendStartGameLog()
    {

        log.SendStartGameLog();
    }

    public static void SendGameOverLog(bool isWin, int revieveCount, float distance, float score, int gameTimeSeconds, int coinCollection)
    {

        log.SendGameOverLog(isWin, revieveCount, distance, score, gameTimeSeconds, coinCollection);
    }
    public static void SendConsumeLog(bool isBuyItem, int costCount, int coinOrDiamondId, int itemIdFor, int consumePath)
    {

        log.SendConsumeLog(isBuyItem, costCount, coinOrDiamondId, itemIdFor, consumePath);
    }

    public static void SendPageLog(bool isPage, string from, string to, string mark)
    {

        log.SendPageLog(isPage, from, to, mark);
    }

    #endregion

    #endregion

    #region 用户接口部分
    /// <summary>
    /// 服务器数据
    /// </summary>
    public static string serverControlData = "";
    internal static Dictionary<string, string> serverDynamicData = new Dictionary<string, string>();
    /// <summary>
    /// A missing key leaves value empty, so TryParse fails and the default is returned. Only an
    /// integer counts: "1" gives true, "0" or "-2" give false, and "true" keeps the default.
    /// </summary>
    public static bool GetServerParamB(string key, bool defaultVal)
    {
        string value = "";
        if (serverDynamicData.ContainsKey(key))
        {
            value = serverDynamicData[key];
        }
        int intVal = -1;
        if (int.TryParse(value, out intVal))
        {
            defaultVal = intVal > 0;
        }

        return defaultVal;

    }

    public static int GetServerParamI(string key, int deaultVal)
    {
        string value = "";
        if (serverDynamicData.ContainsKey(key))
        {
            value = serverDynamicData[key];
        }
        // TryParse overwrites the -1, so it is never returned. Values such as "12.5" or "abc" fail
        // to parse, and the default comes back.
        int intVal = -1;
        if (int.TryParse(value, out intVal))
        {
            deaultVal = intVal;
        }

        return deaultVal;
    }

    /// <summary>
    /// The server's values are read with the invariant culture, so the decimal separator is a dot
    /// whatever the device locale.
    /// </summary>
    public static float GetServerParamF(string key, float deaultVal)
    {
        string value = "";
        if (serverDynamicData.ContainsKey(key))
        {
            value = serverDynamicData[key];
        }
        float floatVal = -1;
        // AllowThousands lets "1,234.5" parse as 1234.5. A failed parse keeps the default.
        if (float.TryParse(value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out floatVal))
        {
            deaultVal = floatVal;
        }

        return deaultVal;
    }

    /// <summary>
    /// Unlike the numeric getters, this returns a stored empty string as is. Only a missing key
    /// yields the default.
    /// </summary>
    public static string GetServerParamS(string key, string defaultVal)
    {
        string value = defaultVal;
        if (serverDynamicData.ContainsKey(key))
        {
            value = serverDynamicData[key];
        }

        return value;
    }



    /// <summary>
    /// This and each other user forward need Init to have created user.
    /// </summary>
    public static void ExitGame() {
        user.exitGame();
    }

    public static void getFBFriends()
    {
        user.getFBFriends();
    }

    public static void sendMessageToFB(string message)
    {
        user.sendMessageToFB(message);
    }

    /// <summary>
    /// Unity versions before 5 (by the major number, so 2017 and later pass) report false without
    /// calling user. result may be null.
    /// </summary>
    public static void ShareFacebook(Action<bool> result, string imagePath = "")
    {
        // For "2019.4.1f1" the first segment parses to 2019 and the call passes. For "4.7.2f1" it
        // is 4, and the share is refused.
        if (int.Parse(UnityEngine.Application.unityVersion.Split('.')[0]) < 5)
        {
            UnityEngine.Debug.Log("facebook分享目前支持5.0以上unity打包");
            if (result != null)
                result(false);
            return;
        }

        user.shareFackbook(result, imagePath);
    }

    /// <summary>
    /// Uses the same version gate and failure report as ShareFacebook, then calls the silent share.
    /// </summary>
    public static void ShareFacebookSlient(Action<bool> result, string imagePath = "")
    {
        if (int.Parse(UnityEngine.Application.unityVersion.Split('.')[0]) < 5)
        {
            UnityEngine.Debug.Log("facebook分享目前支持5.0以上unity打包");
            if (result != null)
                result(false);
            return;
        }

        user.shareFackbookSlient(result, imagePath);
    }

    public static void ShareTwitter(Action<bool> result, string imagePath = "")
    {
        if (int.Parse(UnityEngine.Application.unityVersion.Split('.')[0]) < 5)
        {
            UnityEngine.Debug.Log("twitter分享目前支持5.0以上unity打包");
            if (result != null)
                result(false);
            return;
        }

        user.shareTwitter(result, imagePath);
    }
    #endregion
}
