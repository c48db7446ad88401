public class CharacterConfig
{
	public enum CharacterID
	{
		_UNKOWN = -1
	}
}
