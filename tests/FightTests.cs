/*
 * Drives the example scenes through Host commands and checks which objects GameObject.Find sees
 * and what was printed. The tests cover the knockout countdown, bell and fighter entries, the
 * level-complete rule, the level-one player entry, rumble entries and weapons, the viewport camera
 * and the settings Constant keeps in PlayerPrefs. Every test inherits the reset engine and
 * counters from GameTest's constructor.
 */
using UnityEngine;
using Xunit;

public class FightTests : GameTest
{
	[Fact]
	public void KnockOutFightCountsDownRingsTheBellAndBringsFightersIn()
	{
		StartMenu();
		Application.LoadLevel("Game");
		// Two frames of 1/16 s; in the first the scene is built, woken and started.
		Do("wait 0.1");
		Assert.True(Shown("CountdownImage0"));
		Assert.False(Shown("Opponent0"));
		Do("wait 6");
		Assert.Contains("Sound: Bell", Seen());
		Assert.False(Shown("CountdownImage0"));
		Assert.True(Shown("Opponent0"));
		Assert.False(Shown("Opponent1"));
		Do("wait 10");
		Assert.True(Shown("Opponent1"));
		Assert.False(Shown("Opponent2"));
		Do("wait 5");
		Assert.True(Shown("Opponent2"));
	}

	[Fact]
	public void LevelCompletesOnceWhenAllFightersAreDownAndEntryCanStartAgain()
	{
		StartMenu();
		Application.LoadLevel("Game");
		Do("wait 0.1");
		// The static kill counter is set directly in place of fights; 2 of 3 does not complete the
		// level.
		PlayerComePerLevel_Handler.totalDeadEnemy = 2;
		Do("wait 0.1");
		Assert.False(Shown("GameCompletePanel"));
		// Lost after two kills and played again: one kill is not a win.
		Application.LoadLevel("Game");
		Do("wait 0.1");
		PlayerComePerLevel_Handler.totalDeadEnemy++;
		Do("wait 0.1");
		Assert.False(Shown("GameCompletePanel"));
		PlayerComePerLevel_Handler.totalDeadEnemy = 3;
		Do("wait 0.1");
		Assert.True(Shown("GameCompletePanel"));
		Assert.Equal(2, Constant.GetTotalLevelsUnlock());
		// Three again on a completed level leaves the unlock count at 2.
		PlayerComePerLevel_Handler.totalDeadEnemy = 3;
		Do("wait 0.1");
		Assert.Equal(2, Constant.GetTotalLevelsUnlock());
		Find<PlayerComePerLevel_Handler>("Fight").playerToCome[1] = null;
		Do("wait 6", "Fight WaitForEnemy");
		Assert.False(Shown("Opponent0"));
		Assert.True(Shown("CountdownImage0"));
		Do("wait 21");
		Assert.True(Shown("Opponent2"));
	}

	[Fact]
	public void PlayerEntryEnablesTheFirstFighterOnLevelOneOnly()
	{
		StartMenu();
		Application.LoadLevel("Game");
		// 5.9 s rounds to 94 frames (5.875 s) after the load; 0.3 more adds 5 frames, reaching
		// 6.1875 s, so the player appears near six seconds.
		Do("wait 5.9");
		Assert.False(Shown("Player0"));
		Do("wait 0.3");
		Assert.True(Shown("Player0"));
		Constant.SelectedLevel = 2;
		Application.LoadLevel("Game");
		Do("wait 6.2");
		Assert.False(Shown("Player0"));
	}

	[Fact]
	public void RumbleBringsFightersInWithATimerAndWeaponsEveryTwentySeconds()
	{
		StartMenu();
		Application.LoadLevel("Rumble");
		// 6.1 s rounds to 98 frames, 6.125 s after the load.
		Do("wait 6.1");
		Assert.Contains("Sound: Bell", Seen());
		Assert.True(Shown("RumbleFighter0"));
		Assert.False(Shown("RumbleFighter1"));
		Do("wait 15");
		Assert.True(Shown("Weapon0"));
		Assert.True(Shown("TimerText"));
		Assert.Contains("TimerText says 3", Seen());
		Do("wait 4");
		Assert.True(Shown("RumbleFighter1"));
		Assert.False(Shown("TimerText"));
		Assert.False(Shown("Weapon1"));
	}

	[Fact]
	public void ViewportCameraFollowsTheMarkersAndIsDisabledWhileTopLeftIsInactive()
	{
		StartMenu();
		Application.LoadLevel("Game");
		Do("wait 0.1");
		Camera viewport = GameObject.Find("ViewportCamera").GetComponent<Camera>();
		Assert.Equal(new Rect(0.1f, 0.3f, 0.5f, 0.5f), viewport.rect);
		Assert.Equal(0.5f, viewport.orthographicSize);
		GameObject topLeft = GameObject.Find("TopLeft");
		topLeft.SetActive(false);
		Do("wait 0.1");
		Assert.False(viewport.enabled);
		topLeft.SetActive(true);
		Do("wait 0.1");
		Assert.True(viewport.enabled);
	}

	[Fact]
	public void ConstantKeepsSettingsLevelsStarsAndDollars()
	{
		Assert.True(Constant.IsSoundOn());
		Assert.True(Constant.IsMusicOn());
		// A stored 1 reads as off, while a missing key reads as on.
		PlayerPrefs.SetInt("IsSoundOn", 1);
		PlayerPrefs.SetInt("IsMusicOn", 1);
		Assert.False(Constant.IsSoundOn());
		Assert.False(Constant.IsMusicOn());
		Assert.Equal(1, Constant.GetTotalLevelsUnlock());
		Constant.SetTotalLevelsUnlock();
		Assert.Equal(2, Constant.GetTotalLevelsUnlock());
		// Stars add up: 30 + 20 = 50.
		Constant.SetTotalStars(30);
		Constant.SetTotalStars(20);
		Assert.Equal(50, PlayerPrefs.GetInt("TotalStars"));
		Constant.SetTotalDolar(5);
		Constant.SetTotalDolar(7);
		Assert.Equal(12, Constant.GetTotalDolar());
	}

	[Fact]
	public void LevelsUnlockedStopAtTwenty()
	{
		// Twenty-five unlocks stop at the cap of 20.
		for (int i = 0; i < 25; i++)
			Constant.SetTotalLevelsUnlock();
		Assert.Equal(20, Constant.GetTotalLevelsUnlock());
	}
}
