/*
 * Checks the push side of JALDELIX: the promotion list with its click, log and event, VIP, ads,
 * banners and the wall tips format. Each test starts with Sdk.Start, sets what
 * IOSPushSDKManager.Instance will answer, calls JALDELIX and reads back what the manager recorded.
 */
using System.Collections.Generic;
using Xunit;

public class PushTests
{
    /// <summary>
    /// The second entry has no id and must be dropped, the third has only id and title, and screen
    /// 1 in the first must come back as isHorizontal.
    /// </summary>
    private const string Games = "[{\"id\":3,\"title\":\"Runner\",\"icon\":\"r.png\",\"download_link\":\"https://d/r\",\"url_scheme\":\"runner://\",\"screen\":1},"
        + "{\"title\":\"No id\"},{\"id\":4,\"title\":\"Jumper\"}]";

    private static List<GameShowData> Promotion(bool isOnlyForOne)
    {
        // Stays null unless the callback runs before GetGamePromotionData returns.
        List<GameShowData> games = null;
        JALDELIX.GetGamePromotionData(isOnlyForOne, 2, list => games = list);
        return games;
    }

    [Fact]
    public void PromotionListSkipsGamesWithoutIdRaisesTheEventAndOpensAClickedGame()
    {
        Sdk.Start();
        IOSPushSDKManager.Instance.promotionData = Games;
        string eventText = null;
        System.Action<string> onList = text => eventText = text;
        JALDELIX.OnGotPackageListDataEvent += onList;
        List<GameShowData> games = Promotion(false);
        // The handler is removed because the event is static and would otherwise still fire in
        // later tests.
        JALDELIX.OnGotPackageListDataEvent -= onList;

        Assert.Equal(Games, eventText);
        Assert.Equal(new[] { 3, 4 }, games.ConvertAll(game => game.id));
        Assert.Equal("Runner", games[0].title);
        Assert.Equal("r.png", games[0].icon);
        Assert.True(games[0].isHorizontal);
        // With isOnlyForOne set, only one of the two kept games comes back.
        Assert.Single(Promotion(true));

        // Clicking opens the game with its id, URL scheme, download link and the click argument 5,
        // joined in that order.
        games[0].clickEvt(5);
        Assert.Equal("3, runner://, https://d/r, 5", IOSPushSDKManager.Instance.lastOpenedGame);
    }

    [Fact]
    public void PromotionTextThatIsNotAnArrayGivesNoGames()
    {
        Sdk.Start();
        IOSPushSDKManager.Instance.promotionData = "{\"id\":3}";
        // An object, or text that is not JSON at all, must give an empty list rather than null.
        Assert.Empty(Promotion(false));
        IOSPushSDKManager.Instance.promotionData = "<html>";
        Assert.Empty(Promotion(false));
    }

    [Fact]
    public void PromotionLogAndVIPReachTheNativeSide()
    {
        Sdk.Start();
        JALDELIX.SendGamePromotionLog(2, 3);
        JALDELIX.SetIsVIP(true);

        Assert.Equal("2, 3", IOSPushSDKManager.Instance.lastPromotionLog);
        Assert.True(IOSPushSDKManager.Instance.isVIP);
    }

    [Fact]
    public void AdSucceedsOnlyWhenPlayedToItsEnd()
    {
        Sdk.Start();
        var results = new List<string>();
        JALDELIX.ShowAdAndVideo(6, (ok, type, code, position) => results.Add(ok + " " + type + " " + code + " " + position));
        // Clear sets adResult to 0, which the first call reports as a finished video; 1 then
        // reports a closed one, and both pass position 6 through.
        IOSPushSDKManager.Instance.adResult = 1;
        JALDELIX.ShowAdAndVideo(6, (ok, type, code, position) => results.Add(ok + " " + type + " " + code + " " + position));

        Assert.Equal(new[] { "True Video Finished 6", "False Video Closed 6" }, results);
    }

    [Fact]
    public void BannerShowsUntilHiddenOrDestroyed()
    {
        Sdk.Start();
        bool shown = false;
        JALDELIX.ShowBanner(1, 320, 50, 0, 0, ok => shown = ok);
        Assert.True(shown);
        Assert.True(JALDELIX.HasBannerShow());
        JALDELIX.HideBanner();
        Assert.False(JALDELIX.HasBannerShow());
        JALDELIX.ResumeBanner();
        Assert.True(JALDELIX.HasBannerShow());
        // After DestroyBanner, ResumeBanner has nothing to show, while the overload without a size
        // shows a new banner.
        JALDELIX.DestroyBanner();
        JALDELIX.ResumeBanner();
        Assert.False(JALDELIX.HasBannerShow());
        JALDELIX.ShowBanner(1, ok => shown = ok);
        Assert.True(JALDELIX.HasBannerShow());
    }

    [Fact]
    public void WallTipsFormatBecomesPrintfStyle()
    {
        Sdk.Start();
        // The {0} placeholder becomes %1$d; a format without it gets "+ %1$d" appended, as the
        // second call shows.
        JALDELIX.SetQUARORIOWallTipsFormatAndBaisicMoneyNum("Win {0} coins", 10);
        Assert.Equal("Win %1$d coins", IOSPushSDKManager.Instance.wallTipsFormat);
        Assert.Equal(10, IOSPushSDKManager.Instance.basicMoney);
        JALDELIX.SetQUARORIOWallTipsFormatAndBaisicMoneyNum("Coins", 10);
        Assert.Equal("Coins+ %1$d", IOSPushSDKManager.Instance.wallTipsFormat);
    }
}
