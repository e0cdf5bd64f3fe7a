/// <summary>
/// The kind that ShowAdAndVideo reports; native 0 is Ad, 1 is Video.
/// </summary>
public enum PushType
{
    Ad,
    Video
}
