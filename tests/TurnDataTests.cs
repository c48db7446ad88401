using System.IO;
using UnityEngine;
using Xunit;

public class TurnDataTests : SceneTest
{
	/// <summary>
	/// Fields are set on both players so the round trip covers the nested data.
	/// </summary>
	private static DFLTurnData ValidTurn()
	{
		DFLTurnData turn = new DFLTurnData();
		turn.GetData().levelID = LevelConfigurations.LevelID.LEVEL_15;
		turn.GetData().presetID = PresetConfigurations.PresetID.PRESET_20;
		turn.GetData().localPlayer.playerID = "local";
		turn.GetData().localPlayer.score = 1200;
		turn.GetData().remotePlayer.challengesWon = 3;
		turn.GetData().remotePlayer.appVersion = 1.5f;
		return turn;
	}

	private static void AssertSameData(DFLTurnData expected, DFLTurnData actual)
	{
		// Strict equivalence also fails if either side has extra members.
		Assert.Equivalent(expected.GetData(), actual.GetData(), strict: true);
	}

	[Fact]
	public void BytesGiveTheSameValidDataBack()
	{
		DFLTurnData turn = ValidTurn();
		DFLTurnData received = new DFLTurnData();
		received.InitWithByteArray(turn.GetByteArray());
		AssertSameData(turn, received);
		Assert.True(received.CheckValidity());
	}

	[Fact]
	public void InvalidDataFailsTheCheckAndLogsEveryProblem()
	{
		DFLTurnData turn = ValidTurn();
		// Two bad fields are set to show that every problem is logged, not just the first one.
		turn.GetData().levelID = LevelConfigurations.LevelID._UNKOWN;
		turn.GetData().remotePlayer.score = -1;
		DFLTurnData received = new DFLTurnData();
		string log = Log(() => received.InitWithByteArray(turn.GetByteArray()));
		Assert.Contains("levelID = _UNKOWN", log);
		Assert.Contains("score = -1", log);
		Assert.False(received.CheckValidity());
	}

	[Fact]
	public void NullBytesLogTheErrorAndKeepTheData()
	{
		DFLTurnData turn = ValidTurn();
		DFLTurnData.Data before = turn.GetData();
		// A null array only logs. The existing Data object is kept.
		Assert.Contains("bArray == null", Log(() => turn.InitWithByteArray(null)));
		Assert.Same(before, turn.GetData());
	}

	[Fact]
	public void SavedTurnLoadsBackAndNoFileKeepsTheData()
	{
		// The file is removed first so this load finds nothing and has to keep the current data.
		// The path is the one SaveToFile is expected to write.
		File.Delete(Application.persistentDataPath + "/dfl_turndata.bin");
		DFLTurnData loaded = new DFLTurnData();
		DFLTurnData.Data before = loaded.GetData();
		loaded.LoadFromFile();
		Assert.Same(before, loaded.GetData());

		DFLTurnData turn = ValidTurn();
		turn.SaveToFile();
		loaded.LoadFromFile();
		AssertSameData(turn, loaded);
	}
}
