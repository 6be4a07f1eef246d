// The start: plays the engine's part for the menu scene, one frame a line of standard input.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

var menu = MenuScene.Load();
string line;
while (Application.isPlaying && (line = Console.ReadLine()) != null) {
	Input.keyDown = line == "Escape" ? KeyCode.Escape : KeyCode.None;
	menu.SendMessage(line); // clicks the button of that name
	menu.SendMessage("Update");
	var active = typeof(MenuFunctions).GetFields().Select(field => field.GetValue(menu)).OfType<GameObject>().Where(o => o.active);
	Console.WriteLine(string.Join(" ", active.Select(o => o.name)) + " | " + menu.music.sprite.name + " " + menu.sound.sprite.name);
}

public static class MenuScene {
	// puts the scene's objects, named as their fields, into the menu, then calls Awake and Start
	public static MenuFunctions Load() {
		var menu = new MenuFunctions();
		foreach (var field in typeof(MenuFunctions).GetFields()) {
			field.SetValue(menu, field.FieldType.Name switch {
				"GameObject" => new GameObject(field.Name) { active = field.Name is "MenuButtons" or "lock2" or "lock3" },
				"Sprite" => new Sprite { name = field.Name },
				_ => new Image()
			});
		}
		menu.SendMessage("Awake");
		menu.SendMessage("Start");
		return menu;
	}
}
