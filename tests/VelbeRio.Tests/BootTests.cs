using System.IO;
using Xunit;

// The start: scene Init, frames, then the hub through the game's own classes.
[Collection("Engine")]
public class BootTests
{
	[Fact]
	public void BootOpensTheHub()
	{
		// A finished tutorial (the last type saved) opens the main menu with the saved gold.
		string finished = PlayerRun.NewDataDir();
		PlayerRun.MakeProfile(finished, () =>
		{
			PlayerSetting.SavePlayerData(DataKey.TeachType.ToString(), WalnutTools.EnCodeString(((int)PlayerTeach.Type.PasstiveSkill).ToString()));
			PlayerSetting.SavePlayerData(DataKey.PlayerGold.ToString(), WalnutTools.EnCodeString("1234"));
		});
		string menu = PlayerRun.Run(finished, "frames 200", "screen UI_Main(Clone)", "quit");
		Assert.DoesNotContain("[Exception]", menu);
		Assert.Contains("Gold \"1234\"", menu);
		Assert.Contains("Power \"战力 ", menu);

		// A new profile starts the first-gate tutorial, which seeds 100 gold from the tables' chapter 1.
		string fresh = PlayerRun.NewDataDir();
		PlayerRun.Run(fresh, "frames 200", "quit");
		Assert.Equal("100", PlayerRun.ReadPref(fresh, DataKey.PlayerGold.ToString()));

		Directory.Delete(finished, true);
		Directory.Delete(fresh, true);
	}
}
