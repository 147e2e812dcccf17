/// <summary>
/// Two values that select world space or local space.
/// </summary>
public enum EDOLocation
{
    WORLD,
    LOCAL
}
