/*
 * Tests for the Menu scene cover several behaviours. The chosen language must survive a prefs
 * reload, the credits panel must open and close, and a repeated press within a second must be
 * ignored. They also check that Play mutes the music before loading StageSelect, and that Escape
 * quits.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Harness
{
	/// <summary>
	/// Returns the current state name of a UIStateToggleBtn found by name.
	/// </summary>
	static string State(string name) { return Find<UIStateToggleBtn>(name).StateName; }

	[Fact]
	public void LanguageChoiceIsSavedAndComesBackAfterARestart()
	{
		Play("Menu", "wait 0.1");
		// "ENG" is already stored before any language is pressed.
		Assert.Equal("ENG", PreviewLabs.PlayerPrefs.GetString("Language"));
		Assert.Equal("PlayBtn_ENG", Find<Renderer>("PlayBtn").material.mainTexture.name);
		// setCHI is pressed twice, 0.1 s apart. One second later the play button must be back at
		// its normal scale.
		Run("press setCHI", "wait 0.1", "press setCHI", "wait 1");
		Assert.Equal(Vector3.one, Find<Transform>("PlayBtn").localScale);
		Assert.Equal("CHI", PreviewLabs.PlayerPrefs.GetString("Language"));
		Assert.Equal(new[] { "off", "on", "CHI", "CHI" }, new[] { State("ENGBtn"), State("CHIBtn"), State("LanguageTitle"), State("LanguagePlay") });
		Run("quit");
		Engine.Reset();
		// Reloading the prefs after quit proves the choice was written out and not only kept in
		// memory.
		PreviewLabs.PlayerPrefs.Reload();
		Play("Menu", "wait 0.1");
		Assert.Equal("CHI", State("LanguageTitle"));
		Assert.Equal("PlayBtn_CHI", Find<Renderer>("PlayBtn").material.mainTexture.name);
	}

	[Fact]
	public void CreditsOpenAndCloseAndASecondPressWithinASecondIsIgnored()
	{
		Play("Menu", "wait 1.9");
		Assert.Equal(0, Find<Transform>("CreditTip").localScale.x);
		Run("wait 0.7");
		// The tip has grown from 0 at 1.9 s to 0.7 at 2.6 s, checked to three decimals.
		Assert.Equal(0.7f, Find<Transform>("CreditTip").localScale.x, 3);
		Run("press Credit_in", "wait 2.5");
		Assert.Equal(new Vector3(0, 0.3f, 0), Find<Transform>("CreditPanel").localPosition);
		// tmpTime holds the time the panel opened, 2.5 s earlier, to one decimal.
		Assert.Equal(Time.time - 2.5f, Find<credit>("CreditScroll").tmpTime, 1);
		Assert.Equal(0, Find<Transform>("CreditTip").localScale.x);
		// Credit_in right after Credit_out is ignored, so the panel is gone 1.6 s later.
		Run("press Credit_out", "press Credit_in", "wait 1.6");
		Assert.Null(GameObject.Find("CreditPanel"));
	}

	[Fact]
	public void LinksOpenOncePerPressWithinASecond()
	{
		// The repeated OpenFBPage press is dropped, but a different link pressed just after it
		// still opens.
		Play("Menu", "wait 1.1", "press OpenFBPage", "press OpenFBPage", "press OpenTWPage");
		Assert.Equal(new[] { "OpenURL http://www.facebook.com/ExampleGameStudio", "OpenURL http://twitter.com/" }, Output.Where(l => l.StartsWith("OpenURL")).ToArray());
	}

	[Fact]
	public void PlayShowsALoadingPictureAndLoadsStageSelect()
	{
		Play("Menu", "wait 1.1");
		Assert.True(Find<AudioSource>("Menu_bg_music").isPlaying);
		Assert.False(Find<AudioSource>("Menu_bg_music").mute);
		Run("press LoadingIn");
		Assert.True(Find<AudioSource>("Menu_bg_music").mute);
		// The loading picture shown is the one saved under LoadingPic.
		Assert.Equal(Int("LoadingPic"), Find<UIStateToggleBtn>("Loading_pic").StateNum);
		Run("wait 0.7");
		// StageSelect loads between 0.7 and 0.9 s after the press.
		Assert.DoesNotContain(Output, l => l.StartsWith("load StageSelect"));
		Run("wait 0.2");
		Assert.Contains(Output, l => l.StartsWith("load StageSelect"));
	}

	[Fact]
	public void BackKeyQuits()
	{
		Play("Menu", "wait 0.1", "key Escape", "wait 1");
		Assert.Equal("Quit", Output.Last());
		Assert.True(Engine.QuitRequested);
	}
}
