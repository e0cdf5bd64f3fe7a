// Stand-in for the native iOS log SDK, which sends the game-data records to its log server; the SDK
// and the server are not rebuilt. A record that SendLog ends is printed and kept in sent.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;

public class IOSLogSDKManager
{
    public class Record
    {
        public int type;
        /// <summary>
        /// Each value under the name of the Set method that gave it, such as "SetDeathScore".
        /// </summary>
        public Dictionary<string, object> fields = new Dictionary<string, object>();
    }

    public static readonly IOSLogSDKManager Instance = new IOSLogSDKManager();

    public readonly List<Record> sent = new List<Record>();
    private Record current;

    public void InitLog(int type)
    {
        current = new Record { type = type };
    }

    /// <summary>
    /// A type other than the one InitLog started is an error, and nothing is kept.
    /// </summary>
    public void SendLog(int type, string data)
    {
        Record record = current;
        current = null;
        if (record == null || record.type != type)
        {
            Debug.LogError("IOSLogSDKManager.SendLog(" + type + ") does not end the record that InitLog started");
            return;
        }
        Debug.Log("IOSLogSDKManager.SendLog type " + type + ": "
            + string.Join(", ", record.fields.Select(field => field.Key + "=" + field.Value)));
        sent.Add(record);
    }

    private void Set(object value, [CallerMemberName] string name = "")
    {
        if (current != null)
            current.fields[name] = value;
    }

    public void SetDeathScore(int score) { Set(score); }
    public void SetDeathDistance(int distance) { Set(distance); }
    public void SetDeathRoadName(int deadRoadName) { Set(deadRoadName); }
    public void SetDeathRevieveCount(int revieveCount) { Set(revieveCount); }
    public void SetDeathItemCosts(string itemCosts) { Set(itemCosts); }
    public void SetDeathDiamondNum(int diamondNum) { Set(diamondNum); }
    public void SetDeathResult(int result) { Set(result); }
    public void SetDeathItems(string items) { Set(items); }
    public void SetDeathGameStar(int gameStar) { Set(gameStar); }
    public void SetDeathCoinCollection(int coinCollection) { Set(coinCollection); }
    public void SetDeathGameTime(int gameTime) { Set(gameTime); }
    public void SetDeathPath(int path) { Set(path); }
    public void SetDeathHeroId(string heroId) { Set(heroId); }
    public void SetConsumeItemId(int itemId) { Set(itemId); }
    public void SetConsumeDistance(int distance) { Set(distance); }
    public void SetConsumeMaxLevel(int maxLevel) { Set(maxLevel); }
    public void SetConsumeCardNum(int cardNum) { Set(cardNum); }
    public void SetConsumeDiamondNum(int diamondNum) { Set(diamondNum); }
    public void SetConsumePath(int path) { Set(path); }
    public void SetConsumeHeroId(string heroId) { Set(heroId); }
    public void SetChargeMoney(float money) { Set(money); }
    public void SetChargeMaxLevel(int maxLevel) { Set(maxLevel); }
    public void SetChargeId(int chargeId) { Set(chargeId); }
    public void SetChargeLevel(int level) { Set(level); }
    public void SetChargePath(int path) { Set(path); }
    public void SetChargeHeroId(string heroId) { Set(heroId); }
    public void SetPageType(int type) { Set(type); }
    public void SetPageFrom(string from) { Set(from); }
    public void SetPageTo(string to) { Set(to); }
    public void SetPageRemark(string remark) { Set(remark); }
}
