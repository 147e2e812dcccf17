/// <summary>
/// Generic factory contract whose single method returns an instance of T.
/// </summary>
public interface IDOCreator<T>
{
    T Create();
}
