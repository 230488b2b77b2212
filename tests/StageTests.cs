/*
 * Drives the stage scripts through the test engine and checks what they leave behind: active
 * flags, collider states, counters and the engine's log. Each test builds objects with Make, sets
 * their public fields, advances time with Engine.Run or Engine.Frame, and sends messages with
 * SendMessage. The helpers Score, Shown and Key build the shared fixtures. Score makes a
 * calculator whose GameObject fields are hidden placeholders, Shown reads which of a script's
 * GameObject fields are active, and Key makes a key wired to a calculator. The base constructor
 * resets the engine, so static state such as ShowAdmob.count is set inside the test that depends
 * on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class StageTests : SceneTest
{
	/// <summary>A calculator whose panel, stars and scores are hidden objects.</summary>
	static score Score()
	{
		var calculator = Make("calculator", typeof(score)).GetComponent<score>();
		// Each public GameObject field gets a fresh inactive object named after the field, so
		// Shown later reports field names, which the star test joins into its expected string.
		foreach (FieldInfo f in typeof(score).GetFields().Where(f => f.FieldType == typeof(GameObject)))
		{
			var shown = Make(f.Name);
			shown.SetActive(false);
			f.SetValue(calculator, shown);
		}
		return calculator;
	}

	/// <summary>
	/// Keeps the order in which GetFields lists the fields, and the star test's expected strings
	/// depend on that order.
	/// </summary>
	static GameObject[] Shown(object script) =>
		script.GetType().GetFields().Select(f => f.GetValue(script)).OfType<GameObject>().Where(g => g.activeSelf).ToArray();

	static KeyScore Key(string name, score calculator)
	{
		var key = Make(name, typeof(BoxCollider2D), typeof(AudioSource), typeof(KeyScore)).GetComponent<KeyScore>();
		// The key starts locked with its collider off; the spawn flow is what enables it, as
		// checked after the first run.
		key.GetComponent<BoxCollider2D>().enabled = false;
		key.perfectObj = Make("perfect");
		key.coolObj = Make("cool");
		key.missObj = Make("miss");
		key.calculator = calculator.gameObject;
		return key;
	}

	// The rhythm stage

	[Fact]
	public void ANoteIsSpawnedMovedRatedTappedClearedAndScored()
	{
		// Traces one note from spawn to score, with a single spawn after a 0.5 s initial wait.
		score calculator = Score();
		KeyScore key = Key("yellowKey", calculator);
		GameObject end = Make("yellowEnd", typeof(destroyNote));
		end.GetComponent<destroyNote>().tagName = "yellowNote";
		end.GetComponent<destroyNote>().Key = key.gameObject;
		GameObject note = Make("note", typeof(MoveTowards));
		note.GetComponent<MoveTowards>().TargetObject = end;
		note.GetComponent<MoveTowards>().speed = 20;
		foreach (string trigger in new[] { "lowerTrig", "upperTrig" })
		{
			GameObject t = Make(trigger, typeof(BoxCollider2D));
			t.tag = "yellowNote";
			t.transform.parent = note.transform;
		}
		// Registering the note as a prefab makes the lane's spawn produce a clone named
		// note(Clone), which the test finds below.
		Engine.MakePrefab(note);
		GameObject start = Make("yellowStart");
		// The note starts at y 10 and moves toward the end object at the origin.
		start.transform.position = new Vector3(0, 10, 0);
		var lane = Make("yellow", typeof(spawn)).GetComponent<spawn>();
		lane.SpawnObject = note;
		lane.RefPositionObject = start;
		lane.Key = key.gameObject;
		var spawner = Make("spawner", typeof(Spawner)).GetComponent<Spawner>();
		spawner.noOfSpawns = 1;
		spawner.initialWait = 0.5f;
		spawner.waitBetweenSpawns = 1;
		spawner.yellow = lane.gameObject;
		spawner.yellowKey = key.gameObject;
		spawner.perfect = key.perfectObj;
		spawner.cool = key.coolObj;
		spawner.miss = key.missObj;
		spawner.calculator = calculator.gameObject;

		// At 0.6 s the single spawn has fired: the key is unlocked, miss is the default rating,
		// and the clone lies strictly between y 10 and y 0.
		Engine.Run(0.6f);
		GameObject clone = GameObject.Find("note(Clone)");
		Assert.True(key.GetComponent<BoxCollider2D>().enabled && key.miss);
		Assert.InRange(clone.transform.position.y, 0.1f, 9.9f);

		// With both triggers inside the key, a tap rates perfect, adds one to pefect, shows the
		// perfect object and disables the collider against a second tap.
		key.gameObject.SendMessage("OnTriggerEnter2D", GameObject.Find("lowerTrig").GetComponent<BoxCollider2D>());
		key.gameObject.SendMessage("OnTriggerEnter2D", GameObject.Find("upperTrig").GetComponent<BoxCollider2D>());
		key.gameObject.SendMessage("OnMouseDown");
		Assert.Equal(1, calculator.pefect);
		Assert.True(key.perfectObj.activeSelf);
		Assert.False(key.GetComponent<BoxCollider2D>().enabled);

		// Another 0.5 s brings the clone to the origin; the end's trigger then removes the clone
		// and clears all three rating flags on the key.
		Engine.Run(0.5f);
		Assert.Equal(new Vector3(0, 0, 0), clone.transform.position);
		end.SendMessage("OnTriggerEnter2D", GameObject.Find("upperTrig").GetComponent<BoxCollider2D>());
		Assert.Null(GameObject.Find("note(Clone)"));
		Assert.False(key.perfect || key.cool || key.miss);

		Engine.Run(0.5f);
		// The result panel shows perfectScore while the perfect rating is still visible, and 2
		// more seconds hide that rating.
		Assert.Contains(calculator.perfectScore, Shown(calculator));
		Assert.True(key.perfectObj.activeSelf);
		Engine.Run(2);
		Assert.False(key.perfectObj.activeSelf);
	}

	[Fact]
	public void TheFirstAndEveryFourthNoteIsYellowAndNoLaneComesTwiceInARow()
	{
		string[] names = { "blue", "pink", "red", "yellow" };
		// The lanes stay inactive, so their spawn scripts do nothing; the test only reads each
		// Spawn flag and resets it, which records the spawner's lane choices in order.
		GameObject[] lanes = names.Select(n => Make(n, typeof(spawn))).ToArray();
		foreach (GameObject lane in lanes) lane.SetActive(false);
		var spawner = Make("spawner", typeof(Spawner)).GetComponent<Spawner>();
		spawner.noOfSpawns = 24;
		spawner.waitBetweenSpawns = 0.1f;
		spawner.calculator = Score().gameObject;
		// All three rating fields share one object, because this test only looks at the lane
		// order.
		spawner.perfect = spawner.cool = spawner.miss = Make("rating");
		for (int i = 0; i < 4; i++)
		{
			// Fields named after each lane and lane plus "Key" are filled by reflection.
			typeof(Spawner).GetField(names[i]).SetValue(spawner, lanes[i]);
			typeof(Spawner).GetField(names[i] + "Key").SetValue(spawner, Make(names[i] + "Key", typeof(BoxCollider2D)));
		}

		var order = new List<int>();
		// The frame cap keeps a stalled spawner from looping forever; the count assertion then
		// fails instead.
		for (int frame = 0; frame < 500 && order.Count < 24; frame++)
		{
			Engine.Frame();
			for (int i = 0; i < 4; i++)
			{
				if (lanes[i].GetComponent<spawn>().Spawn) order.Add(i);
				lanes[i].GetComponent<spawn>().Spawn = false;
			}
		}
		Assert.Equal(24, order.Count);
		// Yellow is index 3, so spawns 0, 4, 8 and so on must be yellow, and no other spawn may
		// be.
		Assert.All(Enumerable.Range(0, 24), i => Assert.Equal(i % 4 == 0, order[i] == 3));
		Assert.All(Enumerable.Range(1, 23), i => Assert.NotEqual(order[i - 1], order[i]));
	}

	/// <summary>
	/// Each row lists the triggers the key receives, where a leading "-" means exit. None gives
	/// miss, lower only gives cool, and both give perfect. Entering then leaving both without a tap
	/// still counts one miss.
	/// </summary>
	[Theory]
	[InlineData(new string[0], true, 0)]
	[InlineData(new[] { "lowerTrig" }, true, 1)]
	[InlineData(new[] { "lowerTrig", "upperTrig" }, true, 2)]
	[InlineData(new[] { "lowerTrig", "upperTrig", "-lowerTrig", "-upperTrig" }, false, 0)]
	public void AKeyRatesWhereTheNoteIs(string[] triggers, bool tapped, int rating)
	{
		score calculator = Score();
		KeyScore key = Key("pinkKey", calculator);
		key.GetComponent<BoxCollider2D>().enabled = true;
		// Miss is preset here, as the spawn flow would set it when a note arrives.
		key.miss = true;
		foreach (string trigger in triggers)
		{
			var collider = Make(trigger.TrimStart('-'), typeof(BoxCollider2D)).GetComponent<BoxCollider2D>();
			key.gameObject.SendMessage(trigger.StartsWith("-") ? "OnTriggerExit2D" : "OnTriggerEnter2D", collider);
		}
		if (tapped) key.gameObject.SendMessage("OnMouseDown");

		// Exactly one of the miss, cool and pefect counters is 1, and it is the one at index
		// rating.
		Assert.Equal(new[] { rating == 0, rating == 1, rating == 2 }, new[] { calculator.miss, calculator.cool, calculator.pefect }.Select(n => n == 1));
		// Total is 1 even in the untapped row, so leaving both triggers counts the note.
		Assert.Equal(1, calculator.total);
		// Exactly one rating object is active, and it is the one at index rating.
		Assert.Equal(new[] { key.missObj, key.coolObj, key.perfectObj }[rating], Assert.Single(new[] { key.missObj, key.coolObj, key.perfectObj }, g => g.activeSelf));
	}

	/// <summary>
	/// Worked rows: 3 perfect and 1 cool give three full stars and perfectScore. 1 perfect and 3
	/// cool give two full stars, starEmpty3 and coolScore. 3 misses alone give three empty stars
	/// and no score label.
	/// </summary>
	[Theory]
	[InlineData(0, 0, 3, "starEmpty1 starEmpty2 starEmpty3")]
	[InlineData(3, 1, 0, "star1 star2 star3 perfectScore")]
	[InlineData(3, 0, 1, "star1 star2 star3 perfectScore")]
	[InlineData(1, 3, 0, "starEmpty3 star1 star2 coolScore")]
	[InlineData(0, 1, 3, "starEmpty2 starEmpty3 star1 coolScore")]
	public void TheResultShowsTheStarsOfWhatIsAhead(int perfect, int cool, int miss, string stars)
	{
		score calculator = Score();
		calculator.pefect = perfect;
		calculator.cool = cool;
		calculator.miss = miss;
		// Total is the sum, as the key taps would have accumulated it.
		calculator.total = perfect + cool + miss;

		calculator.Calculate();
		Assert.Equal("panel " + stars, string.Join(" ", Shown(calculator).Select(g => g.name)));
	}

	[Fact]
	public void TheTestButtonSpawnsThreeLanesAndHidesTheRating()
	{
		// Each of the six fields gets an object carrying a disabled spawn script; only Spawn and
		// the active flags are checked.
		var button = Make("test", typeof(test)).GetComponent<test>();
		foreach (string field in new[] { "pink", "red", "blue", "perf", "coolf", "missf" })
		{
			GameObject go = Make(field, typeof(spawn));
			go.GetComponent<spawn>().enabled = false;
			typeof(test).GetField(field).SetValue(button, go);
		}

		button.gameObject.SendMessage("OnMouseDown");
		// The tap sets Spawn on the three lanes and hides the three rating objects.
		Assert.True(new[] { button.pink, button.red, button.blue }.All(g => g.GetComponent<spawn>().Spawn));
		Assert.DoesNotContain(new[] { button.perf, button.coolf, button.missf }, g => g.activeSelf);
	}

	// Stage colours

	[Theory]
	[InlineData(typeof(music_ColorChanger))]
	[InlineData(typeof(music_GuitarColor))]
	public void ColourButtonsRecolourOnlyTheShownParts(Type script)
	{
		// Both colour scripts expose obj1 to obj4 and sp1 to sp4, so one test reads them by
		// reflection.
		GameObject button = Make("colour", script);
		object colours = Script(button, script);
		for (int i = 1; i <= 4; i++)
		{
			GameObject part = Make("part" + i, typeof(SpriteRenderer));
			part.GetComponent<SpriteRenderer>().sprite = Sprite("old");
			script.GetField("obj" + i).SetValue(colours, part);
			script.GetField("sp" + i).SetValue(colours, Sprite("new" + i));
		}
		// Part 3 is hidden, so it must keep its old sprite while the shown parts take sp1, sp2 and
		// sp4.
		GameObject.Find("part3").SetActive(false);

		button.SendMessage("OnMouseDown");
		Assert.Equal(new[] { "new1", "new2", "old", "new4" },
			Enumerable.Range(1, 4).Select(i => ((GameObject)script.GetField("obj" + i).GetValue(colours)).GetComponent<SpriteRenderer>().sprite.name));
	}

	// Menus and steps

	[Theory]
	[InlineData(typeof(music_enable_disable_Script), "OnMouseDown")]
	[InlineData(typeof(UI_enable_disable_Script), "Event")]
	public void MenuButtonsShowThenHide(Type script, string call)
	{
		GameObject menu = Make("menu", script);
		// "both" is in both lists; its final inactive state shows that the disable list wins.
		GameObject page = Make("page"), home = Make("home"), both = Make("both");
		page.SetActive(false);
		script.GetField("toEnable").SetValue(Script(menu, script), new[] { page, both });
		script.GetField("toDisable").SetValue(Script(menu, script), new[] { home, both });

		// The music script reacts to OnMouseDown and the UI script to a message named Event.
		menu.SendMessage(call);
		Assert.Equal(new[] { true, false, false }, new[] { page, home, both }.Select(g => g.activeSelf));
	}

	[Fact]
	public void SelectionsShowTheirSelection()
	{
		GameObject guitar = Make("guitar");
		guitar.SetActive(false);
		GameObject button = Make("guitarButton", typeof(selections));
		button.GetComponent<selections>().selection = guitar;
		button.SendMessage("OnMouseDown");
		Assert.True(guitar.activeSelf);
	}

	[Fact]
	public void AStepShowsItsPropsAndUnlocksTheNextButton()
	{
		// The two colours mark an unlocked and a locked step button.
		Color active = new Color(1, 1, 1, 1), deactive = new Color(0.5f, 0.5f, 0.5f, 1);
		GameObject prop = Make("sponge");
		prop.SetActive(false);
		// The second step is created with its collider off, so it is locked until the first step
		// is tapped.
		GameObject last = Make("step2", typeof(BoxCollider2D), typeof(SpriteRenderer), typeof(enableNextButton));
		last.GetComponent<BoxCollider2D>().enabled = false;
		GameObject first = Make("step1", typeof(BoxCollider2D), typeof(SpriteRenderer), typeof(enableNextButton));
		foreach (GameObject step in new[] { first, last })
		{
			var e = step.GetComponent<enableNextButton>();
			e.ThisButton = step.GetComponent<BoxCollider2D>();
			e.active = active;
			e.deactive = deactive;
			e.prop = new GameObject[0];
		}
		// A null entry sits before the real prop, so the tap must tolerate nulls and still show
		// the rest.
		first.GetComponent<enableNextButton>().prop = new[] { null, prop };
		first.GetComponent<enableNextButton>().NextButton = last.GetComponent<BoxCollider2D>();
		first.GetComponent<enableNextButton>().nButton = last;

		first.SendMessage("OnMouseDown");
		Assert.True(prop.activeSelf);
		Assert.False(first.GetComponent<BoxCollider2D>().enabled);
		Assert.Equal(deactive, first.GetComponent<SpriteRenderer>().color);
		Assert.True(last.GetComponent<BoxCollider2D>().enabled);
		Assert.Equal(active, last.GetComponent<SpriteRenderer>().color);

		// The last step has no NextButton set, and tapping it only locks and dims itself.
		last.SendMessage("OnMouseDown");
		Assert.False(last.GetComponent<BoxCollider2D>().enabled);
		Assert.Equal(deactive, last.GetComponent<SpriteRenderer>().color);
	}

	// The photo booth

	[Theory]
	[InlineData(1080, 980)]
	[InlineData(720, 720)]
	public void APhotoHidesTheUISavesTheAreaFlashesAndShowsTheUIAgain(int screenWidth, int photoWidth)
	{
		// Height stays 1920 in both rows; a 1080-wide screen gives a 980-wide photo, while 720
		// stays 720, as the log line checks.
		Screen.width = screenWidth;
		Screen.height = 1920;
		GameObject ui = Make("UI", typeof(SpriteRenderer));
		Make("back", typeof(SpriteRenderer)).transform.parent = ui.transform;
		SpriteRenderer fade = Make("fade", typeof(SpriteRenderer), typeof(Fading)).GetComponent<SpriteRenderer>();
		var shutter = Make("shutter", typeof(AudioSource)).GetComponent<AudioSource>();
		var camera = Make("cameraButton", typeof(photography_takeScreenshot)).GetComponent<photography_takeScreenshot>();
		camera.UI = ui;
		camera.fade = fade.gameObject;
		camera.aud = shutter;
		camera.audClip = new AudioClip { name = "click" };
		// One frame lets the fade start fully transparent.
		Engine.Frame();
		Assert.Equal(0, fade.color.a);

		camera.gameObject.SendMessage("OnMouseDown");
		// Every renderer under UI, including the child, is off while the photo is taken.
		Assert.All(ui.GetComponentsInChildren<SpriteRenderer>(), r => Assert.False(r.enabled));
		Assert.Contains(Debug.messages, m => m.StartsWith("Screenshot ") && m.EndsWith($", {photoWidth}x1920"));
		Assert.True(shutter.isPlaying && shutter.clip == camera.audClip);
		// The fade is almost opaque after 0.5 s, the UI returns by 1 s, and the fade is clear
		// again by 1.6 s.
		Engine.Run(0.5f);
		Assert.True(fade.color.a > 0.9f);
		Engine.Run(0.5f);
		Assert.All(ui.GetComponentsInChildren<SpriteRenderer>(), r => Assert.True(r.enabled));
		Engine.Run(0.6f);
		Assert.Equal(0, fade.color.a);
	}

	// Ads and analytics

	static ShowAdmob Ads(string scenename, string currentScene)
	{
		// One object carries both scripts; scenename is the screen name that analytics logs, and
		// currentScene selects the interstitial location.
		GameObject ads = Make("ads", typeof(GoogleAnalyticsV3), typeof(ShowAdmob));
		var show = ads.GetComponent<ShowAdmob>();
		show.googleAnalytics = ads.GetComponent<GoogleAnalyticsV3>();
		show.scenename = scenename;
		show.currentScene = currentScene;
		return show;
	}

	[Fact]
	public void EachScreenLogsItselfAndFallsBackFromChartboostToAdMob()
	{
		// The shared static counter is set before the two screens, and the banner attempt is
		// expected to be logged exactly once across both.
		ShowAdmob.count = 1;
		Ads("Main Menu", "main");
		Engine.Frame();
		// The second screen is built after a level load, as it would be in a new scene.
		Application.LoadLevel("stage");
		Ads("Stage", "mid");
		Engine.Frame();

		Assert.Single(Debug.messages, "AdMob: no banner to load");
		Assert.True(Logged("Analytics: screen Main Menu") && Logged("Analytics: screen Stage"));
		Assert.True(Logged("Chartboost: no interstitial to show at MainMenu"));
		Assert.True(Logged("in showadmob"));
		Assert.Contains(Debug.messages, m => m.StartsWith("HandleInterstitialFailedToLoad event received with message: "));

		Debug.messages.Clear();
		// Escape asks for the Quit location.
		Engine.Press(KeyCode.Escape);
		Assert.True(Logged("Chartboost: no interstitial to show at Quit"));
	}

	[Theory]
	[InlineData("main", "MainMenu")]
	[InlineData("mid", "GameScreen")]
	[InlineData("last", "GameOver")]
	[InlineData("quit", "Quit")]
	[InlineData("photo", null)]
	public void EachSceneShowsItsChartboostLocation(string scene, string location)
	{
		Ads("screen", scene);
		Engine.Frame();
		// The location is the last word of the log line; "photo" logs none, so SingleOrDefault
		// gives null, and more than one line would throw.
		Assert.Equal(location, Debug.messages.Where(m => m.StartsWith("Chartboost: ")).Select(m => m.Split(' ').Last()).SingleOrDefault());
	}

	// The exit prompt, store links and ListBank

	[Fact]
	public void TheBackKeyOpensTheExitPromptWhereNoClosesItAndYesQuits()
	{
		GameObject exit = Make("exit");
		exit.SetActive(false);
		GameObject no = Make("no", typeof(KeyBackClick)), yes = Make("yes", typeof(KeyBackClick));
		// Both buttons share the one prompt object.
		no.GetComponent<KeyBackClick>().exit = yes.GetComponent<KeyBackClick>().exit = exit;
		// A frame without the back key leaves the prompt hidden.
		Engine.Frame();
		Assert.False(exit.activeSelf);

		Engine.Press(KeyCode.Escape);
		Assert.True(exit.activeSelf);
		no.SendMessage("OnMouseDown");
		Assert.False(exit.activeSelf);
		// "no" closes the prompt without quitting.
		Assert.False(Logged("Quit"));
		yes.SendMessage("OnMouseDown");
		Assert.True(Logged("Quit"));
	}

	[Theory]
	[InlineData("rate us", "OpenURL https://play.google.com/store/apps/details?id=")]
	[InlineData("more fun", "OpenURL https://play.google.com/store/apps/developer?id=")]
	[InlineData("share", null)]
	public void StoreButtonsOpenTheirAddress(string button, string address)
	{
		// The object's name chooses the link, and the script reacts to OnMouseUp.
		Make(button, typeof(morefun)).SendMessage("OnMouseUp");
		// SingleOrDefault also fails the test if a button opens two addresses.
		string opened = Debug.messages.SingleOrDefault(m => m.StartsWith("OpenURL "));
		if (address == null) Assert.Null(opened);
		else Assert.StartsWith(address, opened);
	}

	[Fact]
	public void ListBankGivesItsTenContentsAfterAwake()
	{
		// The list is filled on the first frame, so Instance is read only after Engine.Frame.
		Make("listBank", typeof(ListBank));
		Engine.Frame();
		Assert.Equal(10, ListBank.Instance.getListLength());
		// Indexes 0 to 9 hold 1 to 10, and index 10 throws.
		Assert.Equal(Enumerable.Range(1, 10), Enumerable.Range(0, 10).Select(ListBank.Instance.getListContent));
		Assert.Throws<IndexOutOfRangeException>(() => ListBank.Instance.getListContent(10));
	}
}
