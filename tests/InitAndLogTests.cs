using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class InitAndLogTests
{
    [Fact]
    public void InitWithoutCallbackOrPayConfigFallsBackAndCreatesSDKLinkUI()
    {
        Sdk.Clear();
        // A null callback is replaced with DefaultSDKCallback, and with no SDKLinkUI in the scene,
        // one is created under the name SDKLinkUI.
        JALDELIX.Init(null);

        Assert.IsType<DefaultSDKCallback>(JALDELIX.mInf);
        Assert.Equal("SDKLinkUI", Object.FindObjectOfType<SDKLinkUI>().name);
    }

    [Fact]
    public void InitKeepsAPlacedSDKLinkUI()
    {
        Sdk.Clear();
        SDKLinkUI placed = new GameObject("Placed").AddComponent<SDKLinkUI>();
        JALDELIX.Init(new TestGame());

        // Init renames the placed component's GameObject instead of adding a second one, so
        // destroying it leaves none.
        Assert.Equal("SDKLinkUI", placed.name);
        Object.Destroy(placed.gameObject);
        Assert.Null(Object.FindObjectOfType<SDKLinkUI>());
    }

    [Fact]
    public void StartAndGameOverLogsSendTheResultCodeAndTruncatedValues()
    {
        Sdk.Start();

        JALDELIX.SendStartGameLog();
        Dictionary<string, object> start = Sdk.LastRecord(1);
        Assert.Equal(-100, start["SetDeathResult"]);
        Assert.Equal(-1, start["SetDeathRevieveCount"]);
        Assert.Equal(-1, start["SetDeathScore"]);

        // Distance 12.9 and score 99.7 are cut to 12 and 99, and a win is result 1, where the loss
        // below is 0.
        JALDELIX.SendGameOverLog(true, 2, 12.9f, 99.7f, 60, 15);
        Dictionary<string, object> win = Sdk.LastRecord(1);
        Assert.Equal(1, win["SetDeathResult"]);
        Assert.Equal(12, win["SetDeathDistance"]);
        Assert.Equal(99, win["SetDeathScore"]);
        Assert.Equal(4, win["SetDeathRoadName"]);
        Assert.Equal(2, win["SetDeathRevieveCount"]);
        Assert.Equal(60, win["SetDeathGameTime"]);
        Assert.Equal(15, win["SetDeathCoinCollection"]);

        JALDELIX.SendGameOverLog(false, 0, 1f, 1f, 1, 1);
        Assert.Equal(0, Sdk.LastRecord(1)["SetDeathResult"]);
        // Each call sends one record: the start log and both game-over logs.
        Assert.Equal(3, IOSLogSDKManager.Instance.sent.Count);
    }

    [Fact]
    public void ConsumeLogJoinsTheHeroIdAndSendsBothLevels()
    {
        Sdk.Start();

        JALDELIX.SendConsumeLog(true, 50, 2, 7, 3);
        Dictionary<string, object> buy = Sdk.LastRecord(2);
        // The hero id is a prefix joined by "_" to the item id: "1_7" here, and "4_3" for the
        // non-buy call below.
        Assert.Equal("1_7", buy["SetConsumeHeroId"]);
        Assert.Equal(50, buy["SetConsumeDiamondNum"]);
        Assert.Equal(2, buy["SetConsumeCardNum"]);
        Assert.Equal(7, buy["SetConsumeItemId"]);
        Assert.Equal(3, buy["SetConsumePath"]);
        Assert.Equal(4, buy["SetConsumeDistance"]);
        Assert.Equal(9, buy["SetConsumeMaxLevel"]);

        JALDELIX.SendConsumeLog(false, 50, 2, 3, 3);
        Assert.Equal("4_3", Sdk.LastRecord(2)["SetConsumeHeroId"]);
    }

    [Fact]
    public void PageLogSendsType1ForAPageAnd2Otherwise()
    {
        Sdk.Start();

        JALDELIX.SendPageLog(true, "menu", "shop", "open");
        Dictionary<string, object> page = Sdk.LastRecord(8);
        Assert.Equal(1, page["SetPageType"]);
        Assert.Equal("menu", page["SetPageFrom"]);
        Assert.Equal("shop", page["SetPageTo"]);
        Assert.Equal("open", page["SetPageRemark"]);

        JALDELIX.SendPageLog(false, "shop", "dialog", "");
        Assert.Equal(2, Sdk.LastRecord(8)["SetPageType"]);
    }

    [Fact]
    public void GameShowDataParseNeedsAnIntegerIdAndJson()
    {
        // Parse returns null for a missing or non-integer id and for text that isn't JSON; screen
        // 1 means horizontal, and 2 does not.
        Assert.Null(GameShowData.Parse("{\"title\":\"Runner\"}"));
        Assert.Null(GameShowData.Parse("{\"id\":\"seven\"}"));
        Assert.Null(GameShowData.Parse("not json"));
        Assert.True(GameShowData.Parse("{\"id\":7,\"screen\":1}").isHorizontal);
        Assert.False(GameShowData.Parse("{\"id\":7,\"screen\":2}").isHorizontal);
    }

    [Theory]
    [InlineData("abcdef")]
    [InlineData("abcd")]
    [InlineData("abcde")]
    [InlineData("金币 9.99 ü")]
    public void MD5CodeDecodesWhatItEncodes(string text)
    {
        Assert.Equal(text, __MD5Code.Decode(__MD5Code.Encode(text)));
    }
}
