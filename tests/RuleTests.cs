/*
 * Checks rules that hold across all levels: what completing a level unlocks, which picker the
 * next-level button reopens, and where Escape leads from each state. Highest reads the saved
 * unlocks after each step.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static GameManager.MainStates;

public class RuleTests : Play
{
	static int Highest()
	{
		// Range(2, 9) covers levels 2 to 10 and returns the last whose levellocked key equals its
		// number, or 0 when none does.
		return Enumerable.Range(2, 9).LastOrDefault(level => PlayerPrefs.GetInt("levellocked" + level) == level);
	}

	[Fact]
	public void Level_complete_unlocks_the_next_level_or_mission()
	{
		ToMenu();
		for (int level = 1; level <= 9; level++)
		{
			Click("Level" + level);
			Click("LevelComplete");
			Assert.Equal(level == 9 ? 9 : level + 1, Highest());
			// Eight locks to start; level 3 leaves 8 - 3 = 5, and levels 8 and 9 both leave none.
			Assert.Equal(8 - Math.Min(level, 8), Locks.Split(' ', StringSplitOptions.RemoveEmptyEntries).Length);
		}
	}

	[Fact]
	public void Next_level_unlocks_and_reopens_the_picker_of_the_mission_played()
	{
		ToMenu();
		// The state after the next level for levels 1 to 9 in order; after level 9 the next level
		// goes to the menu.
		var picked = new[] { LEVEL1, LEVEL1, LEVEL2, LEVEL2, LEVEL2, LEVEL3, LEVEL3, LEVEL3, MENU };
		for (int level = 1; level <= 9; level++)
		{
			Click("Level" + level);
			Click("OnNextLevel");
			Engine.Frame();
			Assert.Equal(1, Application.loadedLevel);
			Assert.Equal(level == 9 ? 9 : level + 1, Highest());
			Assert.Equal(picked[level - 1], State);
		}
	}

	[Fact]
	public void Escape_steps_back_one_screen()
	{
		ToMenu();
		// Pairs of (state before, state after Escape); the game over and level complete states
		// keep their state.
		foreach ((GameManager.MainStates from, GameManager.MainStates to) in new[] { (MENU, QUIT), (QUIT, MENU), (HOWTOPLAY, MENU), (TRAIN, MENU),
			(LEVELS, MENU), (LEVEL1, LEVELS), (LEVEL2, LEVELS), (LEVEL3, LEVELS), (GAME, PAUSE), (PAUSE, GAME), (GAMEOVER, GAMEOVER), (LEVELCOMPLETE, LEVELCOMPLETE) })
		{
			GameManager.Instance.mainstate = from;
			Engine.Frame();
			Engine.PressKey(KeyCode.Escape);
			Assert.Equal(to, State);
		}
	}
}
