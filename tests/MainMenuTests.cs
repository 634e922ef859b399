/*
 * Runs the example program on typed commands and checks the main menu's output frame by frame. A
 * click takes two frames, the press and then the release, and buttons act on the release. Entry k
 * holds frame k's output and anything printed after it until the next frame starts.
 */
using Xunit;

public class MainMenuTests
{
	[Fact]
	public void StartShowsTheMenuScreen()
	{
		string frame = Host.Run("frame\n")[1];
		Assert.StartsWith("level 0 timeScale 1", frame);
		foreach (string drawn in new[] { "DrawTexture menuScreen", "DrawTexture buttonsBg", "DrawTexture TexTitle", "Button musicOn 1", "Button soundOn 1", "Button Play", "Button help-btn", "Button share", "DrawTexture texTryme (0, 0, 153.6, 153.6)" })
			Assert.Contains(drawn, frame);
	}

	[Fact]
	public void PlayStartsTheIndicatorAndLoadsThePlayLevel()
	{
		// Play is clicked in frames 1 and 2, and LoadLevel is printed on the release, so the play
		// level draws first in frame 3.
		string[] frames = Host.Run("click 600 200\nframe\n");
		Assert.Contains("StartActivityIndicator Large\nLoadLevel 1", frames[2]);
		Assert.StartsWith("level 1 timeScale 1", frames[3]);
		Assert.Contains("DrawTexture pauseBrn", frames[3]);
		Assert.Contains("DrawTexture clockFG", frames[3]);
	}

	[Fact]
	public void MusicButtonTogglesMusicOnAndTheMusicOffObject()
	{
		// The clicks fill frames 1-2 and 4-5, so the toggles land in frames 2 and 5, and plain
		// frame 3 between them draws the changed button.
		string[] frames = Host.Run("click 1020 250\nframe\nclick 1020 250\n");
		Assert.Contains("PlayerPrefs Music On = True\nSetActive musicOff False", frames[2]);
		Assert.Contains("Button musicOff 1", frames[3]);
		Assert.Contains("PlayerPrefs Music On = False\nSetActive musicOff True", frames[5]);
	}

	[Fact]
	public void SoundButtonTogglesSoundStatusWhichTheSoundFlagFollowsAtStart()
	{
		// The get prints after frame 7, the release of Play, so its value ends entry 7.
		string[] frames = Host.Run("click 1020 380\nframe\nclick 1020 380\nclick 600 200\nget MainMenuUI.isSoundOff\n");
		Assert.Contains("PlayerPrefs Sound Status = True", frames[2]);
		Assert.Contains("Button soundOff 1", frames[3]);
		Assert.Contains("PlayerPrefs Sound Status = False", frames[5]);
		Assert.EndsWith("MainMenuUI.isSoundOff = False\n", frames[7]);
	}

	[Fact]
	public void HelpReplacesTheMenuUntilTheNextClick()
	{
		string[] frames = Host.Run("click 600 350\nframe\nclick 10 590\nframe\n");
		Assert.Contains("Help ---\nDrawTexture Helpscreen", frames[3]);
		Assert.DoesNotContain("menuScreen", frames[3]);
		Assert.Contains("menuScreen", frames[6]);
		Assert.DoesNotContain("Helpscreen", frames[6]);
	}

	[Fact]
	public void ShareOpensTheSharePage()
	{
		Assert.Contains("OpenURL http://www.facebook.com/sharer/sharer.php?u=", Host.Run("click 160 380\n")[2]);
	}

	[Fact]
	public void TryMeIsHiddenOnlyWhileTheButtonIsDownInsideIt()
	{
		string[] frames = Host.Run("click 50 50\nframe\nclick 600 590\n");
		Assert.DoesNotContain("texTryme", frames[2]);
		Assert.Contains("texTryme", frames[3]);
		Assert.Contains("texTryme", frames[5]);
	}

	[Fact]
	public void EscapeTogglesTheQuitPromptWhoseButtonsCloseItOrQuit()
	{
		// Escape opens the prompt in frame 1, the click closes it by frame 4, and Escape then
		// opens it in 5, closes it in 6 and opens it in 7. The click at 400,390 quits in frame 9,
		// and the loop stops, so the last frame command never runs and there are 10 entries.
		string[] frames = Host.Run("key Escape\nclick 800 390\nframe\nkey Escape\nkey Escape\nkey Escape\nclick 400 390\nframe\n");
		Assert.Contains("DrawTexture quit (300, 180, 600, 252.6)", frames[1]);
		Assert.DoesNotContain("menuScreen", frames[1]);
		Assert.Contains("menuScreen", frames[4]);
		Assert.Contains("quit", frames[5]);
		Assert.Contains("menuScreen", frames[6]);
		Assert.Contains("Quit\n", frames[9]);
		Assert.Equal(10, frames.Length);
	}

	[Fact]
	public void EscapeOpensTheQuitPromptDuringPlay()
	{
		Assert.Contains("DrawTexture quit", Host.Run("click 600 200\nkey Escape\n")[3]);
	}
}
