/*
 * Checks the scene order from Title, which loads Menu half a second later. The GameToSelect loader
 * is also checked for every saved picture from 0 to 5. Each time it must show a different picture,
 * save that choice, and load StageSelect at 0.5 s.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LoadingTests : Harness
{
	[Fact]
	public void TitleLoadsTheMenuHalfASecondLater()
	{
		Play("Title", "wait 1");
		Assert.Equal(new[] { "load Title at 0.00 s", "load Menu at 0.50 s" }, Output.Where(l => l.StartsWith("load")).ToArray());
	}

	[Fact]
	public void LoaderPicksAnotherPictureThanTheLastAndLoadsStageSelect()
	{
		for (int last = 0; last < 6; last++)
		{
			PreviewLabs.PlayerPrefs.SetInt("LoadingPic", last);
			Engine.Reset();
			Output.Clear();
			Play("GameToSelect", "wait 0.1");
			int shown = Find<UIStateToggleBtn>("Loading_panel_cat").StateNum;
			Assert.NotEqual(last, shown);
			Assert.Equal(shown, Int("LoadingPic"));
			Run("wait 0.5");
			Assert.Contains("load StageSelect at 0.50 s", Output);
		}
	}
}
