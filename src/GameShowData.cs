/*
 * Builds a promotion entry from JSON and returns null for any entry it cannot read. The string
 * overload parses the text with __Json and passes the dictionary to the dictionary overload. Text
 * that is not a JSON object becomes null, and so yields null. Optional keys fall back to defaults,
 * while id is required.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GameShowData
{
    public int id;
    public string title;
    public string icon;
    public string description;
    public string downloadUrl;
    public string img;
    public string banner;
    public bool isHorizontal;
    internal string logoFilePath = null;
    public string packageName;
    public Action<int> clickEvt;

    internal static GameShowData Parse(string data)
    {
        try
        {
            var json = __Json.Deserialize(data) as Dictionary<string, object>;
            return Parse(json);
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// A key that is present but holds a null value throws on ToString, and the caller's catch
    /// turns that into a null result.
    /// </summary>
    private static string TryGetForDic(Dictionary<string, object> dic, string key, string def)
    {
        if (dic == null)
            return def;
        if (dic.ContainsKey(key))
            return dic[key].ToString();
        return def;
    }

    internal static GameShowData Parse(Dictionary<string, object> json)
    {
        if (json == null)
            return null;
        var result = new GameShowData();

        try
        {
            // A missing or non-integer id throws here, so the whole entry becomes null.
            result.id = int.Parse(json["id"].ToString());
            result.title = TryGetForDic(json, "title", "");
            result.icon = TryGetForDic(json, "icon", "");
            result.description = TryGetForDic(json, "description", "");
            result.downloadUrl = TryGetForDic(json, "download_link", "");
            result.img = TryGetForDic(json, "img", "");
            result.banner = TryGetForDic(json, "banner", "");
            // A screen value of "1" gives true. A missing key falls back to "0", which gives
            // false. A non-integer value nulls the entry.
            result.isHorizontal = int.Parse(TryGetForDic(json, "screen", "0")) == 1;
            result.packageName = TryGetForDic(json, "url_scheme", "");
            // The click handler captures this instance and passes the given position to
            // JALDELIX.CallPushEvent.
            result.clickEvt = (pos) =>
            {
                JALDELIX.CallPushEvent(result, pos);
            };
        }
        catch (Exception)
        {
            return null;
        }
        return result;
    }
}
