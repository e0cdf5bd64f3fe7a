/// <summary>
/// Exposes the compile-time version constant 1.
/// </summary>
public class JALDELIX_Version
{
    public const int version = 1;
}
