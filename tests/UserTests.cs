/*
 * Checks the user side of JALDELIX: server parameters from the control data, shares, messages the
 * native side sends to the SDKLinkUI object, getters handed to the native side, and calls the
 * native side only prints. Tests set fields of IOSUserSDKManager.Instance, call Sdk.Start or
 * JALDELIX, and compare what the game or the manager received.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

public class UserTests
{
    [Fact]
    public void ServerParamsComeFromTheControlData()
    {
        // Set before Sdk.Start because Init reads it; resetting it to "{}" afterwards shows that
        // later getters use the copy kept in serverControlData.
        IOSUserSDKManager.Instance.controlData =
            "{\"two\":\"2\",\"zero\":0,\"minus\":\"-1\",\"word\":\"true\",\"rate\":1.5,\"empty\":\"\",\"name\":\"Ann\"}";
        Sdk.Start();
        IOSUserSDKManager.Instance.controlData = "{}";

        Assert.StartsWith("{\"two\"", JALDELIX.serverControlData);
        Assert.Equal(2, JALDELIX.GetServerParamI("two", 7));
        // The expected answers fit a rule where a number above zero is true, zero or a negative
        // number is false, and text that is not a number returns the default.
        Assert.True(JALDELIX.GetServerParamB("two", false));
        Assert.False(JALDELIX.GetServerParamB("zero", true));
        Assert.False(JALDELIX.GetServerParamB("minus", true));
        Assert.True(JALDELIX.GetServerParamB("word", true));
        Assert.False(JALDELIX.GetServerParamB("word", false));
        CultureInfo culture = CultureInfo.CurrentCulture;
        // Under de-DE the comma is the decimal separator, yet 1.5 must still read as 1.5; the
        // culture is restored in finally so later tests are unaffected.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            Assert.Equal(1.5f, JALDELIX.GetServerParamF("rate", 0f));
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
        // 1.5 is not a whole number, so the int getter is expected to give the default 7.
        Assert.Equal(7, JALDELIX.GetServerParamI("rate", 7));
        // An empty string is a present value and is returned instead of the default.
        Assert.Equal("", JALDELIX.GetServerParamS("empty", "default"));
        Assert.Equal("Ann", JALDELIX.GetServerParamS("name", "default"));
        Assert.Equal("default", JALDELIX.GetServerParamS("missing", "default"));
        Assert.Equal(7, JALDELIX.GetServerParamI("missing", 7));
    }

    [Fact]
    public void ShareAnswersThroughOnShareResultWhichIsThenGone()
    {
        Sdk.Start();
        Application.unityVersion = "2017.4.1f1";
        var answers = new List<bool>();
        JALDELIX.ShareFacebook(answers.Add, "shot.png");
        JALDELIX.ShareTwitter(answers.Add);
        JALDELIX.ShareFacebookSlient(answers.Add);
        IOSUserSDKManager.Instance.shareAnswer = "0";
        JALDELIX.ShareFacebookSlient(answers.Add);
        IOSUserSDKManager.Instance.shareAnswer = "1";
        // Under this Unity version the test expects false even though shareAnswer is "1" again.
        Application.unityVersion = "4.7.2f1";
        JALDELIX.ShareTwitter(answers.Add);

        Assert.Equal(new[] { true, true, true, false, false }, answers);
        // Each share's OnShareResult object must be gone once it has answered.
        Assert.Null(UnityEngine.Object.FindObjectOfType<OnShareResult>());
    }

    [Fact]
    public void NativeMessagesToSDKLinkUIReachTheGame()
    {
        TestGame game = Sdk.Start();
        GameObject link = GameObject.Find("SDKLinkUI");
        link.SendMessage("giveUserReward", "[{\"id\":1,\"count\":20},{\"id\":2,\"count\":1}]");
        link.SendMessage("AddItem", "[{\"id\":3,\"count\":5}]");
        // reduceUserItems passes counts negated, so 4 arrives as -4; the next message is an
        // object, not an array, and must not reach the game.
        link.SendMessage("reduceUserItems", "[{\"id\":1,\"count\":4}]");
        link.SendMessage("giveUserReward", "{\"id\":1}");
        IOSUserSDKManager.Instance.neverReadMailNum = 3;
        // The unread mail count is forwarded to OnMailCountChanged; it is reset to 0 afterwards so
        // later tests see none.
        link.SendMessage("getNeverReadMailNum", null);
        IOSUserSDKManager.Instance.neverReadMailNum = 0;

        Assert.Equal(new[] { "1x20 2x1", "3x5", "1x-4" },
            game.serverItems.ConvertAll(items => string.Join(" ", items.ConvertAll(item => item.id + "x" + item.count))));
        Assert.Equal(new[] { 3 }, game.mailCounts);
    }

    [Fact]
    public void GettersHandedToTheNativeSideAnswerTheGamesData()
    {
        Sdk.Start();
        Assert.Equal("{\"coin\":5}", IOSUserSDKManager.Instance.getUserData());
        var activity = (Dictionary<string, object>)__Json.Deserialize(IOSUserSDKManager.Instance.getActivityNeedDataJson());
        // __Json returns whole numbers as long, hence 300L; score, dropCount and level come from
        // TestGame's GetMaxScore, GetUserData and GetGameLevel(true).
        Assert.Equal(300L, activity["score"]);
        Assert.Equal("{\"coin\":5}", activity["dropCount"]);
        Assert.Equal(9L, activity["level"]);
        // The pay values are compared as doubles to three decimals, not exactly.
        Assert.Equal((double)JALDELIX.TodayPay, Convert.ToDouble(activity["dayCharge"]), 3);
        Assert.Equal((double)JALDELIX.TotalPay, Convert.ToDouble(activity["totalPrice"]), 3);
    }

    [Fact]
    public void ExitAndFacebookCallsReachTheNativeSide()
    {
        Sdk.Start();
        TextWriter console = Console.Out;
        var output = new StringWriter();
        // Each call is expected to print one line naming the native method, so console output is
        // captured and restored in finally.
        Console.SetOut(output);
        try
        {
            JALDELIX.getFBFriends();
            JALDELIX.sendMessageToFB("hi");
            JALDELIX.ExitGame();
        }
        finally
        {
            Console.SetOut(console);
        }

        Assert.Equal(new[] { "IOSUserSDKManager.getFBFriends", "IOSUserSDKManager.sendMessageToFB(hi)", "IOSUserSDKManager.exitGame" },
            output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
    }
}
