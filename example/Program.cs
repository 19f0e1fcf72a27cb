// Plays the engine's part: loads the menu's scene and presses the buttons named.
using System;
using UnityEngine;
using UnityEngine.UI;

public class Program {
	/// <summary>
	/// Builds the objects the menu uses and sets its fields, then calls Awake before Start. Each
	/// call re-registers btn_music and the other names, so the newest object wins any later Find.
	/// </summary>
	public static eventHandlerMain LoadScene() {
		new GameObject("btn_music").AddComponent<Image>().sprite = new Sprite();
		eventHandlerMain menu = new GameObject("menu").AddComponent<eventHandlerMain>();
		menu.gameObject.AddComponent<AudioSource>();
		menu.mainHolder = new GameObject("mainHolder");
		menu.textHolder = new GameObject("textHolder");
		menu.musicOffBtn = new Sprite();
		menu.Awake();
		menu.Start();
		return menu;
	}

	public static void Main(string[] args) {
		eventHandlerMain menu = LoadScene();
		foreach (string button in args) {
			// A reload builds a fresh menu, so only the static GameVars and PlayerPrefs carry
			// earlier choices over.
			if (button == "reload") {
				menu = LoadScene();
			} else {
				// Any other argument must name a public eventHandlerMain method; an unknown name
				// gives null here and Invoke then throws.
				typeof(eventHandlerMain).GetMethod(button).Invoke(menu, null);
			}
			Console.WriteLine(button + ": muted " + menu.GetComponent<AudioSource>().mute + ", policy shown "
				+ menu.textHolder.activeSelf + ", signed in " + GameVars.isLoggedIn);
		}
	}
}
