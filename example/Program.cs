using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The host's and the game's part: a scene with a U3DPayConfig, a game's SDKCallback, then each job once.
/// </summary>
class Program
{
    class Game : SDKCallback
    {
        public void OnMailCountChanged(int count) { Console.WriteLine("game: OnMailCountChanged " + count); }
        public void UseUIMode(int modeId) { Console.WriteLine("game: UseUIMode " + modeId); }
        public void OnGotServerData(string data, List<GRewardItem> items) { Console.WriteLine("game: OnGotServerData " + data + ", " + items.Count + " items"); }
        public string GetUserData() { return "{\"coin\":120}"; }
        public void JumpPage(string data) { Console.WriteLine("game: JumpPage " + data); }
        public int GetMaxScore() { return 3400; }
        public int GetGameLevel(bool isMax) { return isMax ? 9 : 4; }
        public void ShowTips(string tip) { Console.WriteLine("game: ShowTips " + tip); }
    }

    static void Main()
    {
        // The host: the scene, the promotion server's list and the game's server data.
        new GameObject("PayConfig").AddComponent<U3DPayConfig>().payItems.Add(
            new U3DPayConfig.PayItem { id = 1, productId = "coins_100", iosPrice = 0.99f, gpPrice = 0.99f });
        IOSPushSDKManager.Instance.promotionData = "[{\"id\":7,\"title\":\"Runner\",\"url_scheme\":\"runner://\",\"download_link\":\"https://example.com/runner\"}]";
        // IOSUserSDKManager.Init hands controlData to its callback straight away, so it is set
        // before JALDELIX.Init; User.OnGotControlData then keeps "welcome" as "Hello" and "bonus"
        // as the text "50".
        IOSUserSDKManager.Instance.controlData = "{\"welcome\":\"Hello\",\"bonus\":50}";

        JALDELIX.Init(new Game());

        // While answerPaid stays false, the stub answers unpaid, and Payment.DoCharge writes no
        // totals and sends no payment log.
        JALDELIX.DoCharge(1, true, 7, 2, ok => Console.WriteLine("DoCharge: " + ok + ", TotalPay " + JALDELIX.TotalPay));

        JALDELIX.GetGamePromotionData(false, 1, games =>
        {
            Console.WriteLine("GetGamePromotionData: " + games.Count + " game(s), first " + games[0].title);
            games[0].clickEvt(1);
        });
        // With the stub's defaults of adType 1 and adResult 0, Push.ShowAdAndVideo answers true,
        // Video, Finished and position 2.
        JALDELIX.ShowAdAndVideo(2, (ok, type, code, position) => Console.WriteLine("ShowAdAndVideo: " + ok + " " + type + " " + code + " at " + position));
        JALDELIX.ShowBanner(3, shown => Console.WriteLine("ShowBanner: " + shown));
        Console.WriteLine("HasBannerShow: " + JALDELIX.HasBannerShow());
        JALDELIX.SetQUARORIOWallTipsFormatAndBaisicMoneyNum("Win {0} coins", 10);
        // The stub keeps the format exactly as given, so this prints it unformatted.
        Console.WriteLine("wall tips: " + IOSPushSDKManager.Instance.wallTipsFormat);

        JALDELIX.SendStartGameLog();
        // As the game-over test shows, 812.6 and 2450.9 are cut to 812 and 2450, and a win is sent
        // as result 1.
        JALDELIX.SendGameOverLog(true, 1, 812.6f, 2450.9f, 95, 130);
        JALDELIX.SendConsumeLog(true, 50, 2, 7, 3);
        JALDELIX.SendPageLog(true, "menu", "shop", "open");
        Console.WriteLine("log records sent: " + IOSLogSDKManager.Instance.sent.Count);

        Console.WriteLine("GetServerParamS welcome: " + JALDELIX.GetServerParamS("welcome", "none"));
        Console.WriteLine("GetServerParamI bonus: " + JALDELIX.GetServerParamI("bonus", 0));
        JALDELIX.ShareFacebook(ok => Console.WriteLine("ShareFacebook: " + ok));
        JALDELIX.ExitGame();
    }
}
