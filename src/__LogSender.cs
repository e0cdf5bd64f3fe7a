/*
 * Builds structured play, consume, payment and page logs and hands them to IOSLogSDKManager. Each
 * public sender opens a record with InitLog(type), fills it through typed setters and ends with
 * SendLog of the same type: 1 for play, 2 for consume, 3 for payment and 8 for page. The setters
 * therefore belong between those two calls. Game level values come from JALDELIX.mInf, which Init
 * must have set. Every forwarder returns at once in the editor, so nothing reaches the native
 * manager there.
 */
using System;
using UnityEngine;
using System.Security.Cryptography;


internal class __LogSender
{
    internal void Init()
    {
        if (Application.isEditor)
        {
            return;
        }

    }

    /// <summary>
    /// isPage true is sent as page type 1, and false as 2.
    /// </summary>
    public void SendPageLog(bool isPage, string from, string to, string mark)
    {
        this.InitLog(8);
        this.SetPageType(isPage ? 1 : 2);
        this.SetPageFrom(from);
        this.SetPageTo(to);
        this.SetPageRemark(mark);
        this.SendLog(8);
    }

    /// <summary>
    /// Game start reuses the play record with result -100. Revive count, distance and score are
    /// sent as -1, and time and coins as 0.
    /// </summary>
    public void SendStartGameLog()
    {
        this.SendPlayLog(-100, -1, -1, -1, 0, 0);
    }
    public void SendGameOverLog(bool isWin, int revieveCount, float distance, float score, int gameTimeSeconds, int coinCollection)
    {
        // A win is sent as result 1 and a loss as 0.
        this.SendPlayLog(isWin ? 1 : 0, revieveCount, distance, score, gameTimeSeconds, coinCollection);
    }

    /// <summary>
    /// JALDELIX.mInf must be set by Init, or the GetGameLevel call throws.
    /// </summary>
    private void SendPlayLog(
        int code, int revieveCount, float distance, float score, int gameTimeSeconds, int coinCollection)
    {
        
        // Opens the type 1 record that SendLog(1) at the end sends. Both calls must use the same
        // type number.
        this.InitLog(1);
        // The casts truncate toward zero, so a score of 12.9 is sent as 12 and -0.5 as 0.
        SetDeathScore((int)score);
        this.SetDeathDistance((int)distance);
        // The road-name slot carries the current level from GetGameLevel(false).
        this.SetDeathRoadName(JALDELIX.mInf.GetGameLevel(false));
        this.SetDeathRevieveCount(revieveCount);
        this.SetDeathCoinCollection(coinCollection);
        this.SetDeathGameTime(gameTimeSeconds);

        this.SetDeathResult(code);
        this.SendLog(1);
    }

    public void SendConsumeLog(bool isBuyItem, int costCount, int coinOrDiamondId, int itemIdFor, int consumePath)
    {


        this.InitLog(2);
        // Builds the hero id from kind and item: buying item 7 gives "1_7", and anything else
        // gives "4_7".
        this.SetConsumeHeroId((isBuyItem ? 1 : 4) + "_" + itemIdFor);
        this.SetConsumeCardNum(coinOrDiamondId);
        this.SetConsumeItemId(itemIdFor);
        // Distance holds the current level and max level holds the highest, from
        // GetGameLevel(false) and GetGameLevel(true). These calls throw if mInf is null, and this
        // method has no catch.
        this.SetConsumeDistance(JALDELIX.mInf.GetGameLevel(false));
        this.SetConsumeDiamondNum(costCount);
        this.SetConsumePath(consumePath);
        this.SetConsumeMaxLevel(JALDELIX.mInf.GetGameLevel(true));
        this.SendLog(2);
    }

    public void SendPaymentLog(bool isBuyItem, int chargeId, int itemIdFor, int consumePath)
    {
        try
        {
            // A missing pay item is not an error, and the log still goes out with money 0.
            var item = U3DPayConfig.GetPayItem(chargeId);
            float money = 0f;
            // The money sent is iosPrice, while the debug line below prints gpPrice.
            if (item != null)
                money = item.iosPrice;
            if (item == null)
            {
                Debug.Log("config is null");
            }
            else
            {
                Debug.Log("config : " + item.gpPrice);
            }

            // Type 3 is opened only after the price lookup, so a lookup that throws leaves no
            // record started.
            this.InitLog(3);
            this.SetChargeId(chargeId);
            this.SetChargeHeroId((isBuyItem ? 1 : 4) + "_" + itemIdFor);
            this.SetChargeMoney(money);
            this.SetChargeLevel(JALDELIX.mInf.GetGameLevel(false));
            this.SetChargePath(consumePath);
            this.SetChargeMaxLevel(JALDELIX.mInf.GetGameLevel(true));
            this.SendLog(3);
        }
        catch (System.Exception e)
        {
            // Any exception, such as a null mInf, is caught and logged, so this method does not
            // throw to its caller.
            Debug.LogError("sendPaymentLog Exception ===="+e.Message);
        }
    }

    /// <summary>
    /// Starts a record of the given type on the native manager, and is skipped in the editor.
    /// </summary>
    internal void InitLog(int logType)
    {
        if (Application.isEditor)
            return;
        IOSLogSDKManager.Instance.InitLog(logType);
    }

    internal void SendLog(int logType)
    {
        if (Application.isEditor)
            return;
        IOSLogSDKManager.Instance.SendLog(logType, null);
    }

    internal void SendPageLog(int logType, string data, string callback)
    {
    }

    /// <summary>
    /// Each setter from here on only passes one field to the matching IOSLogSDKManager setter when
    /// not in the editor.
    /// </summary>
    internal void SetDeathScore(int score)
    {
        if (Application.isEditor)
            return;
        IOSLogSDKManager.Instance.SetDeathScore(score);
    }

    internal void SetDeathDistance(int distance)
    {
        if (Application.isEditor)
            return;
        IOSLogSDKManager.Instance.SetDeathDistance(distance);
    }

    internal void SetDeathRoadName(int deadRoadName)
    {
        if (Application.isEditor)
            return;
        IOSLogSDKManager.Instance.SetDeathRoadName(deadRoadName);
    }

    internal void SetDeathRevieveCount(int revieveCount)
    {
        if (Application.isEditor)
            return;
        IOSLogSDKManager.Instance.SetDeathRevieveCount(revieveCount);
    }

    internal void SetDeathItemCosts(string itemCosts)
    {
        if (Application.isEditor)
            return;
        IOSLogSDKManager.Instance.SetDeathItemCosts(itemCosts);
    }

    internal void SetDeathDiamondNum(int diamondNum)
    {
        if (Application.isEditor)
            return;
        IOSLogSDKManager.Instance.SetDeathDiamondNum(diamondNum);
    }

    internal void SetDeathResult(int result)
    {
        if (Application.isEditor)
            return;
        IOSLogSDKManager.Instance.SetDeathResult(result);
    }

    internal void SetDeathItems(string items)
    {
        if (Application.isEditor)
            return;
        IOSLogSDKManager.Instance.SetDeathItems(items);
    }

    internal void SetDeathGameStar(int gameStar)
    {
        if (Application.isEditor)
            return;
        IOSLogSDKManager.Instance.SetDeathGameStar(gameStar);
    }

    internal void SetDeathCoinCollection(int coinCollection)
    {
        if (Application.isEditor)
            return;
        IOSLogSDKManager.Instance.SetDeathCoinCollection(coinCollection);
    }

    internal void SetDeathGameTime(int gameTime)
    {
        if (Application.isEditor)
            return;
        IOSLogSDKManager.Instance.SetDeathGameTime(gameTime);
    }

    internal void SetDeathPath(int path)
    {
        if (Application.isEditor)
            return;
        IOSLogSDKManager.Instance.SetDeathPath(path);
    }

    internal void SetDeathHeroId(string heroId)
    {
        if (Application.isEditor)
            return;
        IOSLogSDKManager.Instance.SetDeathHeroId(heroId);
    }

    internal void SetConsumeItemId(int itemId)
    {
        if (Application.isEditor)
            return;
        IOSLogSDKManager.Instance.SetConsumeItemId(itemId);
    }

    internal void SetConsumeDistance(int distance)
    {
        if (Application.isEditor)
            return;
        IOSLogSDKManager.Instance.SetConsumeDistance(distance);
    }

    internal void SetConsumeMaxLevel(int maxLevel)
    {
        if (Application.isEditor)
            return;
        IOSLogSDKManager.Instance.SetConsumeMaxLevel(maxLevel);
    }

    internal void SetConsumeCardNum(int cardNum)
    {
        if (Application.isEditor)
            return;
        IOSLogSDKManager.Instance.SetConsumeCardNum(cardNum);
    }

    internal void SetConsumeDiamondNum(int diamondNum)
    {
        if (Application.isEditor)
            return;
        IOSLogSDKManager.Instance.SetConsumeDiamondNum(diamondNum);
    }

    internal void SetConsumePath(int path)
    {
        if (Application.isEditor)
            return;
        IOSLogSDKManager.Instance.SetConsumePath(path);
    }

    internal void SetConsumeHeroId(string heroId)
    {
        if (Application.isEditor)
            return;
        IOSLogSDKManager.Instance.SetConsumeHeroId(heroId);
    }

    internal void SetChargeMoney(float money)
    {
        if (Application.isEditor)
            return;
        IOSLogSDKManager.Instance.SetChargeMoney(money);
    }

    internal void SetChargeMaxLevel(int maxLevel)
    {
        if (Application.isEditor)
            return;
        IOSLogSDKManager.Instance.SetChargeMaxLevel(maxLevel);
    }

    internal void SetChargeId(int chargeId)
    {
        if (Application.isEditor)
            return;
        IOSLogSDKManager.Instance.SetChargeId(chargeId);
    }

    internal void SetChargeLevel(int level)
    {
        if (Application.isEditor)
            return;
        IOSLogSDKManager.Instance.SetChargeLevel(level);
    }

    internal void SetChargePath(int path)
    {
        if (Application.isEditor)
            return;
        IOSLogSDKManager.Instance.SetChargePath(path);
    }

    internal void SetChargeHeroId(string heroId)
    {
        if (Application.isEditor)
            return;
        IOSLogSDKManager.Instance.SetChargeHeroId(heroId);
    }

    internal void SetPageType(int type)
    {
        if (Application.isEditor)
            return;
        IOSLogSDKManager.Instance.SetPageType(type);
    }

    internal void SetPageFrom(string from)
    {
        if (Application.isEditor)
            return;
        IOSLogSDKManager.Instance.SetPageFrom(from);
    }

    internal void SetPageTo(string To)
    {
        if (Application.isEditor)
            return;
        IOSLogSDKManager.Instance.SetPageTo(To);
    }

    internal void SetPageRemark(string remark)
    {
        if (Application.isEditor)
            return;
        IOSLogSDKManager.Instance.SetPageRemark(remark);
    }
}
