/*
 * Drives the play level through the example program and checks the pause menu, the mission-failed
 * popup, the health bar and when nothing is drawn. The scripts' static flags are changed with set
 * between frames. The timeScale in each entry's header is read at the start of that frame, so it
 * shows what the frame before left.
 */
using System.Text.RegularExpressions;
using Xunit;

public class PlayLevelTests
{
	// Clicks Play on the main menu in frames 1 and 2: the play level's first frame is frame 3.
	const string Play = "click 600 200\n";

	[Fact]
	public void PauseButtonStopsTimeAndShowsThePauseMenu()
	{
		// The pause click spans frames 3 and 4, and the release in frame 4 writes Intestritial and
		// stops time, which frame 5's header shows.
		string[] frames = Host.Run(Play + "click 1090 70\nframe\n");
		Assert.Contains("PlayerPrefs Intestritial = 1", frames[4]);
		Assert.StartsWith("level 1 timeScale 0", frames[5]);
		foreach (string drawn in new[] { "DrawTexture blackFillout", "Label PauseText", "Button resume", "Button restart 1", "Button menu 1" })
			Assert.Contains(drawn, frames[5]);
		Assert.DoesNotContain("pauseBrn", frames[5]);
		Assert.DoesNotContain("clockFG", frames[5]);
	}

	[Fact]
	public void ResumeRestartsTimeAndTheNextPauseWritesIntestritialAgain()
	{
		string[] frames = Host.Run(Play + "click 1090 70\nclick 390 300\nframe\nclick 1090 70\n");
		Assert.StartsWith("level 1 timeScale 1", frames[7]);
		Assert.Contains("DrawTexture pauseBrn", frames[7]);
		Assert.DoesNotContain("resume", frames[7]);
		// Counts over all output: each of the two pauses writes Intestritial once.
		Assert.Equal(2, Regex.Matches(string.Join("", frames), "Intestritial").Count);
	}

	[Fact]
	public void RestartFromThePauseMenuReloadsTheLevelRunning()
	{
		string[] frames = Host.Run(Play + "click 1090 70\nclick 600 300\nframe\n");
		Assert.Contains("StartActivityIndicator Large\nLoadLevel 1", frames[6]);
		// Time.timeScale is a static that the host's reload leaves alone, so the 1 here after a
		// pause shows that the scripts set it back.
		Assert.StartsWith("level 1 timeScale 1", frames[7]);
		Assert.Contains("DrawTexture pauseBrn", frames[7]);
	}

	[Fact]
	public void MainMenuFromThePauseMenuLoadsTheMenuRunning()
	{
		string[] frames = Host.Run(Play + "click 1090 70\nclick 820 300\nframe\n");
		Assert.Contains("LoadLevel 0", frames[6]);
		Assert.StartsWith("level 0 timeScale 1", frames[7]);
		Assert.Contains("DrawTexture menuScreen", frames[7]);
	}

	[Fact]
	public void MissionFailedAddsXpOncePerLevelAndItsMenuButtonLoadsTheMenu()
	{
		string[] frames = Host.Run(Play + "set GameControllerScript.xpPoint 30\nset EnemyBulletCollision.isPlayerDestroyed true\nframe\nframe\nclick 300 360\n"
			+ Play + "set GameControllerScript.xpPoint 20\nset EnemyBulletCollision.isPlayerDestroyed true\nframe\n");
		// XP 30 is written in frame 3 and nothing in frame 4. After Menu (frames 5-6) and Play
		// (7-8), a second failure with 20 writes 50, the 30 saved plus 20.
		Assert.Contains("PlayerPrefs over = 1\nPlayerPrefs XPPoint = 30", frames[3]);
		foreach (string drawn in new[] { "DrawTexture popup", "Label MissionFailed", "Button menu 1", "Button restart 1" })
			Assert.Contains(drawn, frames[3]);
		foreach (string hidden in new[] { "pauseBrn", "resume", "clockFG" })
			Assert.DoesNotContain(hidden, frames[3]);
		Assert.DoesNotContain("PlayerPrefs", frames[4]);
		Assert.Contains("LoadLevel 0", frames[6]);
		Assert.Contains("PlayerPrefs over = 1\nPlayerPrefs XPPoint = 50", frames[9]);
	}

	[Fact]
	public void RestartAfterMissionFailedBeginsTheLevelAfresh()
	{
		string[] frames = Host.Run(Play + "set GameControllerScript.xpPoint 30\nset GameControllerScript.gameOver true\nset EnemyBulletCollision.isPlayerDestroyed true\nclick 870 360\nframe\n"
			+ "set EnemyBulletCollision.isPlayerDestroyed true\nframe\n");
		// The click at 870,360 in frames 3-4 restarts the level, and frame 5 is the fresh level.
		// Setting the flag again makes frame 6 write the XP.
		Assert.Contains("LoadLevel 1", frames[4]);
		Assert.Contains("DrawTexture pauseBrn", frames[5]);
		Assert.DoesNotContain("MissionFailed", frames[5]);
		Assert.Contains("PlayerPrefs XPPoint = 30", frames[6]);
	}

	[Fact]
	public void HealthBarFillFollowsHealthAndMaxHealthWhileFalling()
	{
		string[] frames = Host.Run(Play + "frame\nset GameControllerScript.isHealthFall true\nset GameControllerScript.maxHealth 50\nframe\n");
		// With isHealthFall set and maxHealth set to 50, the fill width halves from frame 3 to
		// frame 4, 325.2 to 162.6.
		Assert.Contains("DrawTexture clockFG (75, 65, 325.2, -30)\nDrawTexture clockBG (25, 25, 400, 50)", frames[3]);
		Assert.Contains("DrawTexture clockFG (75, 65, 162.6, -30)", frames[4]);
	}

	[Fact]
	public void HealthBarIsHiddenOnGameOverAndNotDrawnWhileTheDroneIsActive()
	{
		string[] frames = Host.Run(Play + "set GameControllerScript.gameOver true\nframe\nset GameControllerScript.gameOver false\nset GunScript.isDroneActive true\nframe\n");
		Assert.DoesNotContain("clock", frames[3]);
		Assert.DoesNotContain("pauseBrn", frames[3]);
		Assert.DoesNotContain("clock", frames[4]);
		Assert.Contains("DrawTexture pauseBrn", frames[4]);
	}

	[Fact]
	public void NothingIsDrawnDuringNextBoxOrLastWaveClear()
	{
		string[] frames = Host.Run(Play + "set EnemyTankActivewaypointclear.isNextBox true\nframe\nset EnemyTankActivewaypointclear.isNextBox false\nset EnemyTankActivewaypointclear.LastWaveClear true\nframe\n");
		// Equal rather than Contains: the entry must be only the header, so not even a button is
		// drawn.
		Assert.Equal("level 1 timeScale 1\n", frames[3]);
		Assert.Equal("level 1 timeScale 1\n", frames[4]);
	}
}
