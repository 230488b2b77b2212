// Plays the engine's part for the title scene, as its scene file would: the scene's objects with
// their components and fields, then frames; it taps Play and prints the level that loads and the
// outfit that was saved.
using System;
using UnityEngine;

new GameObject("characterManager").AddComponent<initiate_Character>();

var splash = new GameObject("SplashScreen") { tag = "splash" };
splash.AddComponent<Animator>();
new GameObject("splashKeeper").AddComponent<dontDestroy>().Splash = splash;

var music = new GameObject("bg_music") { tag = "bg_music" };
music.AddComponent<AudioSource>();
music.AddComponent<DuplicateChecker>();

var play = new GameObject("Play");
play.AddComponent<AudioSource>();
play.AddComponent<BoxCollider2D>();
play.AddComponent<ButtonTrigger>().Splash = splash;

Engine.Run(1);
play.SendMessage("OnMouseDown");
Engine.Run(2);

Console.WriteLine("Level loaded: " + Application.loadedLevelName);
Console.WriteLine("Outfit: " + string.Join(", ", PlayerPrefs.GetString("top"), PlayerPrefs.GetString("shoes"),
	PlayerPrefs.GetString("skirt"), PlayerPrefs.GetString("necklace")));
