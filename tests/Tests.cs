/*
 * Checks the menu, coin, reset and touch behaviour by driving Program's host methods and asserting
 * on PlayerPrefs, Application.loadedLevelName, Program.Shown and the captured console text. Each
 * test starts with PlayerPrefs emptied and console output going to its own StringWriter, so logged
 * lines, including the stub's no-receiver notices, are compared exactly.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: the stand-in's state is static, so the tests must not run in parallel.
public class Tests
{
	StringWriter output = new StringWriter();

	public Tests()
	{
		// Debug.Log writes to Console, so this capture lets the asserts read every logged line;
		// xUnit builds a new instance for each test.
		Console.SetOut(output);
		PlayerPrefs.DeleteAll();
	}

	[Fact]
	public void ResetSceneWipesProgress()
	{
		PlayerPrefs.SetInt("SavedLevel2", 2);
		Program.Reset();
		Assert.Equal(0, PlayerPrefs.GetInt("SavedLevel2"));
	}

	[Fact]
	public void OnlyPlayerTriggersSound()
	{
		Program.Coin("Enemy");
		Assert.Equal("", output.ToString());
		Program.Coin("Player");
		Assert.Equal("PlayOneShot coin" + Environment.NewLine, output.ToString());
	}

	[Fact]
	public void MenuLocksFromSavedProgress()
	{
		PlayerPrefs.SetInt("SavedLevel1", 1);
		PlayerPrefs.SetInt("SavedLevel3", 3);
		PlayerPrefs.SetInt("SavedLevel4", 7);
		Program.LoadMenu();
		Assert.Equal("Shown: Level1Unlocked Level2Unlocked Level3locked Level4Unlocked Level5Unlocked Level5locked", Program.Shown());
		MenuLevelLock menu = Program.menu;
		Assert.False(menu.level3Collider.active || menu.level3imer.active);
		Assert.True(menu.level4Collider.active && menu.level4imer.active);
	}

	[Fact]
	public void ClickLoadsOnlyUnlockedLevels()
	{
		Program.LoadMenu();
		Program.Click(2);
		Assert.Equal("", output.ToString());
		Program.Click(1);
		Assert.Equal("1", Application.loadedLevelName);
	}

	[Fact]
	public void TouchSendsPointerMessages()
	{
		PlayerPrefs.SetInt("SavedLevel1", 1);
		Program.LoadMenu();
		Program.Touch(1, TouchPhase.Began);
		Program.Touch(1, TouchPhase.Ended);
		Program.Touch(1, TouchPhase.Began);
		Program.menu.level2Collider.AddComponent<Receiver>();
		Program.Touch(2, TouchPhase.Ended);
		// Each missing receiver shrinks to its bare message name plus a space, so only Receiver's
		// OnPointerUp, the one handled message, keeps a full line.
		string messages = output.ToString().Replace("SendMessage OnPointer", "").Replace(" has no receiver!" + Environment.NewLine, " ");
		Assert.Equal("Down UpAsButton Up Down Up on Level2Collider" + Environment.NewLine, messages);
	}

	class Receiver : MonoBehaviour
	{
		void OnPointerUp()
		{
			Debug.Log("Up on " + name);
		}
	}
}
