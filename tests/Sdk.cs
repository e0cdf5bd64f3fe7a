using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// JALDELIX and the stand-ins hold static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A game's SDKCallback that keeps what it is told.
/// </summary>
class TestGame : SDKCallback
{
    public readonly List<int> mailCounts = new List<int>();
    public readonly List<List<GRewardItem>> serverItems = new List<List<GRewardItem>>();

    public void OnMailCountChanged(int count) { mailCounts.Add(count); }
    public void UseUIMode(int modeId) { }
    public void OnGotServerData(string data, List<GRewardItem> items) { serverItems.Add(items); }
    public string GetUserData() { return "{\"coin\":5}"; }
    public void JumpPage(string data) { }
    public int GetMaxScore() { return 300; }
    public int GetGameLevel(bool isMax) { return isMax ? 9 : 4; }
    public void ShowTips(string tip) { }
}

static class Sdk
{
    /// <summary>
    /// Empties the scene and the stand-ins.
    /// </summary>
    public static void Clear()
    {
        GameObject go;
        while ((go = UnityEngine.Object.FindObjectOfType<GameObject>()) != null)
            UnityEngine.Object.Destroy(go);
        IOSLogSDKManager.Instance.sent.Clear();
        IOSPaySDKManager.Instance.answerPaid = false;
        IOSPushSDKManager.Instance.promotionData = "[]";
        IOSPushSDKManager.Instance.adResult = 0;
        IOSUserSDKManager.Instance.shareAnswer = "1";
        Application.unityVersion = "5.6.7f1";
    }

    /// <summary>
    /// An empty scene with a U3DPayConfig that holds pay point 1, then JALDELIX.Init with a new TestGame.
    /// </summary>
    public static TestGame Start()
    {
        Clear();
        new GameObject("PayConfig").AddComponent<U3DPayConfig>().payItems.Add(
                new U3DPayConfig.PayItem { id = 1, productId = "coins", iosPrice = 1.99f, gpPrice = 2.49f });
        TestGame game = new TestGame();
        JALDELIX.Init(game);
        return game;
    }

    public static Dictionary<string, object> LastRecord(int type)
    {
        IOSLogSDKManager.Record record = IOSLogSDKManager.Instance.sent.Last();
        Assert.Equal(type, record.type);
        return record.fields;
    }
}
