/// <summary>
/// Implementers must supply both Create and CreateNet.
/// </summary>
public interface IDONETCreator<T> : IDOCreator<T>
{
    /// <summary>
    /// Creates objet for Network
    /// </summary>
    /// <returns></returns>
    T CreateNet();
}
