/// <summary>
/// An item id and its count; the count is negative when items are reduced.
/// </summary>
public class GRewardItem
{
    public int id;
    public int count;
}
