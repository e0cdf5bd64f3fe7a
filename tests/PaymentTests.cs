/*
 * Checks that charging a pay point answers through its callback and changes the pay totals and the
 * log only when the charge is paid. Each test rebuilds the scene with Sdk.Start, whose one pay
 * point, id 1, costs 1.99 on iOS.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PaymentTests
{
    private static bool? Charge(int cId)
    {
        // Stays null unless DoCharge calls back before returning, and a null answer fails both
        // Assert.False and Assert.True.
        bool? answer = null;
        JALDELIX.DoCharge(cId, true, 7, 3, ok => answer = ok);
        return answer;
    }

    [Fact]
    public void UnknownPayPointOrUnpaidAnswersFalseAndKeepsTheTotals()
    {
        Sdk.Start();
        float total = JALDELIX.TotalPay, today = JALDELIX.TodayPay;

        Assert.False(Charge(42));
        Assert.False(Charge(1));
        Assert.Equal(total, JALDELIX.TotalPay);
        Assert.Equal(today, JALDELIX.TodayPay);
        Assert.Empty(IOSLogSDKManager.Instance.sent);
    }

    [Fact]
    public void PaidRaisesBothTotalsKeepsThemAndSendsThePaymentRecord()
    {
        Sdk.Start();
        float total = JALDELIX.TotalPay, today = JALDELIX.TodayPay;
        IOSPaySDKManager.Instance.answerPaid = true;

        Assert.True(Charge(1));
        Assert.Equal(total + 1.99f, JALDELIX.TotalPay);
        Assert.Equal(today + 1.99f, JALDELIX.TodayPay);
        Dictionary<string, object> record = Sdk.LastRecord(3);
        Assert.Equal(1, record["SetChargeId"]);
        // Charge passes 7 as the third argument, so the expected id joins charge id 1 and 7 as
        // "1_7"; level 4 and max level 9 are TestGame's GetGameLevel answers.
        Assert.Equal("1_7", record["SetChargeHeroId"]);
        Assert.Equal(1.99f, record["SetChargeMoney"]);
        Assert.Equal(4, record["SetChargeLevel"]);
        Assert.Equal(9, record["SetChargeMaxLevel"]);
        Assert.Equal(3, record["SetChargePath"]);

        // A second Init must read the raised totals back rather than start again from zero.
        JALDELIX.Init(new TestGame());
        Assert.Equal(total + 1.99f, JALDELIX.TotalPay);
        Assert.Equal(today + 1.99f, JALDELIX.TodayPay);
    }

    [Fact]
    public void TodayPayOfAnEarlierDayReadsAsZero()
    {
        PlayerPrefs.SetString(Payment.TotalPayKey, __MD5Code.Encode("5.5"));
        PlayerPrefs.SetString(Payment.TodayPayKey, __MD5Code.Encode("2"));
        // Clear leaves PlayerPrefs alone, so these values are what Init reads; the pay day lies
        // before today, so only the today total reads as zero.
        PlayerPrefs.SetString(Payment.PayDayKey, __MD5Code.Encode("2000-01-01"));
        Sdk.Start();

        Assert.Equal(5.5f, JALDELIX.TotalPay);
        Assert.Equal(0f, JALDELIX.TodayPay);
    }
}
