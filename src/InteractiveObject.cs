/// <summary>
/// An element of a level that the player deals with, known by its id.
/// </summary>
public class InteractiveObject
{
	private int _id;

	public InteractiveObject(int pId)
	{
		_id = pId;
	}

	public int getId()
	{
		return _id;
	}
}
