public class BoatConfig
{
	public enum BoatID
	{
		_UNKOWN = -1
	}
}
