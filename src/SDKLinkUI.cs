using UnityEngine;

public class SDKLinkUI : MonoBehaviour
{
    private SDKCallbackInf _inf;

    private SDKCallbackInf inf
    {
        get
        {
            // Looked up on each access until JALDELIX.user.callback is non-null, then cached.
            if (_inf == null)
            {
                _inf = JALDELIX.user.callback;
            }
            return _inf;
        }
    }

    void Awake()
    {
        // Keeps the object name SDKLinkUI, the same name JALDELIX.Init uses when it creates one.
        if (name != "SDKLinkUI")
        {
            name = "SDKLinkUI";
        }
    }

    internal void giveUserReward(string data)
    {
        if (inf != null)
            inf.giveUserReward(data);
    }

    internal void reduceUserItems(string items)
    {
        if (inf != null)
            inf.reduceUserItems(items);
    }

    private void AddItem(string data)
    {
        giveUserReward(data);
    }

    /// <summary>
    /// 获取小游戏需要邮件数量
    /// </summary>
    internal void getNeverReadMailNum()
    {
        int mailNum = JALDELIX.user.getNeverReadMailNum();
        if (JALDELIX.mInf != null)
        {
            JALDELIX.mInf.OnMailCountChanged(mailNum);
        }
    }
}
