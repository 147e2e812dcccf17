/// <summary>
/// Base of every listener interface
/// </summary>
public interface IDOListener
{
}
