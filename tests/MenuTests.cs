/*
 * Xunit tests drive the menu through Program.LoadScene and check its fields, the GameVars flags
 * and console output. Xunit builds a new instance per test, so the constructor resets the flags
 * and the two prefs before each one. The stub scene and PlayerPrefs are static, so a second
 * LoadScene inside a test shows what survives a reload.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests {
	System.IO.StringWriter output = new();

	public MenuTests() {
		// Assertions compare this captured output, so stub prints from ads, links and UI calls
		// become checkable text.
		Console.SetOut(output);
		GameVars.disableMusic = GameVars.isLoggedIn = false;
		PlayerPrefs.SetInt("acceptPolicy", 0);
		PlayerPrefs.SetInt("socialSignIn", 0);
	}

	[Fact]
	public void MusicChoiceIsKeptAcrossReload() {
		Program.LoadScene().musicBtnClick();
		eventHandlerMain menu = Program.LoadScene();
		Image button = GameObject.Find("btn_music").GetComponent<Image>();
		Assert.True(menu.GetComponent<AudioSource>().mute && button.sprite == menu.musicOffBtn);
		menu.musicBtnClick();
		Assert.False(menu.GetComponent<AudioSource>().mute || GameVars.disableMusic || button.sprite == menu.musicOffBtn);
	}

	[Fact]
	public void PolicyAcceptedStartsAdsAndPlayGames() {
		eventHandlerMain menu = Program.LoadScene();
		Assert.True(menu.textHolder.activeSelf);
		Assert.Empty(output.ToString());
		menu.acceptPolicy();
		Assert.False(Program.LoadScene().textHolder.activeSelf || menu.textHolder.activeSelf || !GameVars.isLoggedIn);
		// Two identical plugin blocks are expected across the accept and the reload.
		Assert.Matches("^(Unity Ads.*\nChartboost.*MainMenu\nPlay Games.*\n){2}$", output.ToString());
	}

	[Fact]
	public void RefusedSignInIsNotTriedAgain() {
		Environment.SetEnvironmentVariable("SIGN_IN", "refused");
		eventHandlerMain menu = Program.LoadScene();
		menu.acceptPolicy();
		Environment.SetEnvironmentVariable("SIGN_IN", null);
		menu.acceptPolicy();
		Assert.False(GameVars.isLoggedIn);
		menu.leaderBoardBtn();
		// Clearing the flag makes the final assert depend on a sign-in done by the reload itself.
		GameVars.isLoggedIn = false;
		Program.LoadScene();
		Assert.True(GameVars.isLoggedIn);
	}

	[Fact]
	public void Leaderboard() {
		AssertFirstTapOnlySignsIn(Program.LoadScene().leaderBoardBtn, "Leaderboard\n");
	}

	[Fact]
	public void Achievements() {
		AssertFirstTapOnlySignsIn(Program.LoadScene().achievementsBtn, "Achievements\n");
	}

	/// <summary>
	/// Output can stay empty on the first tap only because the policy pref is reset to 0, and a
	/// load then prints nothing.
	/// </summary>
	void AssertFirstTapOnlySignsIn(Action tap, string shown) {
		tap();
		Assert.True(GameVars.isLoggedIn);
		Assert.Empty(output.ToString());
		tap();
		Assert.Equal(shown, output.ToString());
	}

	[Fact]
	public void StartGame() {
		Program.LoadScene().startGameBtn();
		Assert.Equal("Animation levelSelectAnimation\n", output.ToString());
	}

	[Fact]
	public void Links() {
		eventHandlerMain menu = Program.LoadScene();
		menu.leanMorePolicy();
		menu.social1Btn();
		menu.social2Btn();
		menu.rateGameBtn();
		Assert.Matches("privacy-policy.*\n.*facebook.*\n.*twitter.*\n.*market://", output.ToString());
	}
}
