/// <summary>
/// An item that can be a null object, standing for "nothing chosen" or "nothing at this level".
/// </summary>
public interface IJwNullable
{
	bool IsNullObject();
}
