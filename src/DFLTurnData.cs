/*
 * Holds one turn's data and converts it to and from XML, either as a byte array or as a file under
 * persistentDataPath. The data holds a level, a preset and a PlayerData for each of the local and
 * remote players. GetByteArray and InitWithByteArray form a round trip. Both read paths share
 * ReadData, but only InitWithByteArray runs CheckValidity afterwards.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

public class DFLTurnData
{
	private Data data;

	public DFLTurnData()
	{
		data = new Data();
		data.localPlayer = new PlayerData();
		data.remotePlayer = new PlayerData();
	}

	public Data GetData()
	{
		return data;
	}

	/// <summary>
	/// Returns null when data is null. Otherwise the bytes are the XmlSerializer text of Data.
	/// </summary>
	public byte[] GetByteArray()
	{
		UnityEngine.Debug.Log("DFLTurnData::GetByteArray()");

		if(data == null)
		{
			UnityEngine.Debug.LogError("DFLTurnData::GetByteArray() : data == null!");
			return null;
		}

		XmlSerializer serializer = new XmlSerializer(typeof(Data));

		using(var stream = new MemoryStream())
		{
			serializer.Serialize(stream, data);
			return stream.ToArray();
		}
	}

	/// <summary>
	/// A null array leaves the current data untouched. Malformed XML makes the deserializer throw,
	/// and nothing here catches it.
	/// </summary>
	public void InitWithByteArray(byte[] bArray)
	{
		UnityEngine.Debug.Log("DFLTurnData::InitWithByteArray()");

		if(bArray == null)
		{
			UnityEngine.Debug.LogError("DFLTurnData::InitWithByteArray() : bArray == null!");
			return;
		}

		using(var stream = new MemoryStream(bArray))
		{
			data = ReadData(stream);
		}

		CheckValidity();
	}

	private static Data ReadData(Stream stream)
	{
		XmlReaderSettings settings = new XmlReaderSettings();
		// Documents with a DTD are rejected, and with a null resolver no external resources are
		// fetched while reading.
		settings.ProhibitDtd = true;
		settings.XmlResolver = null;

		using(XmlReader reader = XmlReader.Create(stream, settings))
		{
			XmlSerializer serializer = new XmlSerializer(typeof(Data));
			return serializer.Deserialize(reader) as Data;
		}
	}

	/// <summary>
	/// Logs every problem instead of stopping at the first. levelID must cast to 0..15 and presetID
	/// to 0..20, so, for example, a levelID whose value is 16 fails.
	/// </summary>
	public bool CheckValidity()
	{
		if(data == null)
		{
			UnityEngine.Debug.LogError("DFLTurnData::CheckValidity() : data == null");
			return false;
		}

		bool valid = true;

		int index = (int)data.levelID;
		if(index < 0 || index >= 16)
		{
			UnityEngine.Debug.LogError("DFLTurnData::CheckValidity() : levelID = " + data.levelID);
			valid = false;
		}
		index = (int)data.presetID;
		if(index < 0 || index >= 21)
		{
			UnityEngine.Debug.LogError("DFLTurnData::CheckValidity() : presetID = " + data.presetID);
			valid = false;
		}

		UnityEngine.Debug.Log("DFLTurnData::CheckValidity() : checking data.localPlayer");
		// Using &= still runs the second check after a failure, so both players get logged.
		valid &= CheckPlayerDataValid(data.localPlayer);
		UnityEngine.Debug.Log("DFLTurnData::CheckValidity() : checking data.remotePlayer");
		valid &= CheckPlayerDataValid(data.remotePlayer);

		return valid;
	}

	/// <summary>
	/// Rejects null, a negative appVersion, a negative score and a negative challengesWon. The
	/// playerID and the character and boat ids are not checked.
	/// </summary>
	private bool CheckPlayerDataValid(PlayerData pd)
	{
		if(pd == null)
		{
			UnityEngine.Debug.LogError("DFLTurnData::CheckPlayerDataValid() : pd == null");
			return false;
		}

		bool valid = true;

		if(pd.appVersion < 0f)
		{
			UnityEngine.Debug.LogError("DFLTurnData::CheckPlayerDataValid() : appVersion = " + pd.appVersion);
			valid = false;
		}

		if(pd.score < 0)
		{
			UnityEngine.Debug.LogError("DFLTurnData::CheckPlayerDataValid() : score = " + pd.score);
			valid = false;
		}

		if(pd.challengesWon < 0)
		{
			UnityEngine.Debug.LogError("DFLTurnData::CheckPlayerDataValid() : wonChallenges = " + pd.challengesWon);
			valid = false;
		}

		return valid;
	}

	public void SaveToFile()
	{
		UnityEngine.Debug.Log("DFLTurnData::SaveToFile()");

		// Despite the .bin name, the file holds XML text. FileMode.Create overwrites any earlier
		// save.
		string filePath = UnityEngine.Application.persistentDataPath + "/dfl_turndata.bin";

		try
		{
			using(FileStream file = new FileStream(filePath, FileMode.Create))
			{
				XmlSerializer serializer = new XmlSerializer(typeof(Data));
				serializer.Serialize(file, data);
			}
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogException(e);
		}
	}

	/// <summary>
	/// A missing file returns silently. A read failure is logged, and data keeps its previous value
	/// because the assignment never runs.
	/// </summary>
	public void LoadFromFile()
	{
		string filePath = UnityEngine.Application.persistentDataPath + "/dfl_turndata.bin";
		if(!File.Exists(filePath))
		{
			return;
		}

		try
		{
			using(FileStream file = new FileStream(filePath, FileMode.Open))
			{
				data = ReadData(file);
			}
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogException(e);
		}
	}

	public void PrintDebugInfo(Data td)
	{}

	[System.Serializable]
	public class PlayerData
	{
		public float appVersion;
		public string playerID = string.Empty;
		public int score;
		public int challengesWon;
		public CharacterConfig.CharacterID characterID = CharacterConfig.CharacterID._UNKOWN;
		public BoatConfig.BoatID boatID = BoatConfig.BoatID._UNKOWN;
	}

	[System.Serializable]
	public class Data
	{
		public PlayerData remotePlayer;
		public PlayerData localPlayer;

		public LevelConfigurations.LevelID levelID = LevelConfigurations.LevelID._UNKOWN;
		public PresetConfigurations.PresetID presetID = PresetConfigurations.PresetID._UNKOWN;
	}
}
