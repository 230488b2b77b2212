using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class DressUpTests : SceneTest
{
	/// <summary>A "characterManager" with a renderer for each part and every sprite named in each list.</summary>
	static characterPrefs Character(params string[] sprites)
	{
		var prefs = Make("characterManager", typeof(characterPrefs)).GetComponent<characterPrefs>();
		// Each public GameObject field gets its own object, named after the field. Each public
		// Sprite[] field gets the whole list, so a lookup by name in any list sees every sprite
		// the test passed.
		foreach (FieldInfo f in typeof(characterPrefs).GetFields())
		{
			if (f.FieldType == typeof(GameObject)) f.SetValue(prefs, Make(f.Name, typeof(SpriteRenderer)));
			if (f.FieldType == typeof(Sprite[])) f.SetValue(prefs, sprites.Select(Sprite).ToArray());
		}
		return prefs;
	}

	/// <summary>Fills the script's GameObject fields with objects that have a SpriteRenderer.</summary>
	static void Parts(object script, params string[] fields)
	{
		foreach (string field in fields) script.GetType().GetField(field).SetValue(script, Make(field, typeof(SpriteRenderer)));
	}

	/// <summary>
	/// Gives null when the renderer holds no sprite, which is how the tests detect a part left
	/// blank.
	/// </summary>
	static string Drawn(GameObject part) => part.GetComponent<SpriteRenderer>().sprite?.name;

	// Scene changes behind the splash

	[Theory]
	[InlineData(typeof(home_MainMenu_LevelLoader), "OnMouseDown", "mainMenu")]
	[InlineData(typeof(home_Selection_LevelLoader), "OnMouseDown", "selection")]
	[InlineData(typeof(selection_levelLoader), "loadLevel", "spa")]
	public void ButtonsSlideTheSplashInAndLoadTheirScene(Type loader, string call, string level)
	{
		Animator splash = Make("SplashScreen_in", typeof(Animator)).GetComponent<Animator>();
		splash.enabled = false;
		GameObject button = Make("button", loader);
		if (button.GetComponent<selection_levelLoader>() is selection_levelLoader selection) selection.level = level;
		// One frame runs Awake and Start on the button's behaviours before the tap, as a loaded
		// scene would have done.
		Engine.Frame();

		button.SendMessage(call);
		Assert.True(splash.enabled && splash.GetBool("movein"));
		// Two seconds is 100 frames of 0.02 s, and the level must be loaded within that time.
		Engine.Run(2);
		Assert.Equal(level, Application.loadedLevelName);
	}

	[Theory]
	[InlineData(typeof(home_splashOut), "SplashScreen_out", true)]
	[InlineData(typeof(selection_SplashOut), "SplashScreen_out", true)]
	[InlineData(typeof(photography_SplashOut), "SplashScreen", false)]
	public void SceneStartSlidesTheSplashOut(Type script, string splashName, bool moveinAfter)
	{
		Animator splash = Make(splashName, typeof(Animator)).GetComponent<Animator>();
		splash.SetBool("movein", true);
		Make("splashOut", script);
		Engine.Frame();
		Assert.True(splash.GetBool("moveout"));
		// The photography script is expected to leave movein set after the slide-out, while the
		// other two are expected to clear it.
		Assert.Equal(moveinAfter, splash.GetBool("movein"));
	}

	// Background music across scenes

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	public void DuplicateCheckerLeavesOneMusicAndOneSplash(int copies)
	{
		// With two copies, a second music object and a second splash (named SplashScreen_in) exist
		// together. After one frame each tag must remain on a single object, and with one copy
		// nothing may be removed.
		for (int i = 0; i < copies; i++)
		{
			Make("bg_music", typeof(DuplicateChecker)).tag = "bg_music";
			Make(i == 0 ? "SplashScreen" : "SplashScreen_in").tag = "splash";
		}
		Engine.Frame();
		Assert.Single(GameObject.FindGameObjectsWithTag("bg_music"));
		Assert.Single(GameObject.FindGameObjectsWithTag("splash"));
	}

	[Fact]
	public void DestroyBGStopsTheMusic()
	{
		Make("bg_music", typeof(AudioSource)).tag = "bg_music";
		// No frame runs, so the music must be gone from the tag search as soon as the tap returns.
		Make("musicOff", typeof(destroyBG)).SendMessage("OnMouseDown");
		Assert.Empty(GameObject.FindGameObjectsWithTag("bg_music"));
	}

	// The character

	[Fact]
	public void TappingAGirlSavesHerElevenLooksAndRedrawsHer()
	{
		string[] looks = { "body2", "hair3", "gaon1", "lip_a1", "lip_a2", "lip_a3", "eye_L_blue", "eye_R_blue", "eye_brow1_1", "eye_brow1_2", "eye_brow1_3" };
		string[] parts = { "body", "hair", "gaon", "lips1", "lips2", "lips3", "eye_L", "eye_R", "brow1", "brow2", "brow3" };
		characterPrefs prefs = Character(looks);
		// The bool fields are switched on for every part whose renderer the test reads back.
		prefs.body = prefs.hair = prefs.gaon = prefs.lips = prefs.eyes = prefs.brows = true;
		var girl = Make("girl2", typeof(set_character)).GetComponent<set_character>();
		Parts(girl, parts);
		// Each part's sprite goes into the set_character field named after the part with _SP
		// appended.
		for (int i = 0; i < parts.Length; i++) typeof(set_character).GetField(parts[i] + "_SP").SetValue(girl, Sprite(looks[i]));
		girl.set = prefs.gameObject;
		Engine.Frame();

		girl.gameObject.SendMessage("OnMouseDown");
		// For the lips, the saved keys differ from the renderer field names (lip1 against
		// lips1_obj); the eye and brow keys match their fields.
		string[] keys = { "body", "hair", "gaon", "lip1", "lip2", "lip3", "eye_L", "eye_R", "brow1", "brow2", "brow3" };
		Assert.Equal(looks, keys.Select(PlayerPrefs.GetString));
		Assert.Equal(looks, parts.Select(p => Drawn((GameObject)typeof(characterPrefs).GetField(p + "_obj").GetValue(prefs))));
	}

	[Fact]
	public void SceneStartRedrawsTheSavedGirl()
	{
		PlayerPrefs.SetString("body", "body3");
		// Each of the three scene scripts is bound to its own characterPrefs, so a redraw by one
		// cannot pass another's check.
		characterPrefs[] girls = { Character("body3"), Character("body3"), Character("body3") };
		foreach (characterPrefs girl in girls) girl.body = true;
		Make("spa", typeof(updateChar_SPA)).GetComponent<updateChar_SPA>().set = girls[0].gameObject;
		Make("stage", typeof(music_updateChar)).GetComponent<music_updateChar>().charManager = girls[1].gameObject;
		var photo = Make("photo", typeof(setCharacter_Photo)).GetComponent<setCharacter_Photo>();
		Parts(photo, "body", "hair", "gaon", "skirt", "necklace", "shoes", "top");
		photo.set = girls[2].gameObject;

		Engine.Frame();
		Assert.All(girls, girl => Assert.Equal("body3", Drawn(girl.body_obj)));
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	public void TheHandFollowsTheBodyAndEachHairHasItsPlace(int n)
	{
		// The pool holds hand1 to hand4 and hair1 to hair4. For n = 3, the saved body3 must pick
		// hand3, and hair3 must be drawn and moved to LOC_hair3, which is (3, 3).
		characterPrefs prefs = Character(Enumerable.Range(1, 4).SelectMany(i => new[] { "hand" + i, "hair" + i }).ToArray());
		prefs.hand = prefs.hair = true;
		prefs.LOC_hair1 = new Vector2(1, 1);
		prefs.LOC_hair2 = new Vector2(2, 2);
		prefs.LOC_hair3 = new Vector2(3, 3);
		prefs.LOC_hair4 = new Vector2(4, 4);
		PlayerPrefs.SetString("body", "body" + n);
		PlayerPrefs.SetString("hair", "hair" + n);

		prefs.UpdateCharacter();
		Assert.Equal("hand" + n, Drawn(prefs.hand_obj));
		Assert.Equal("hair" + n, Drawn(prefs.hair_obj));
		// The cast to Vector2 drops z, so only the x and y offset is compared.
		Assert.Equal(new Vector2(n, n), (Vector2)prefs.hair_obj.transform.localPosition);
	}

	[Fact]
	public void AKeyThatMatchesNoSpriteLeavesItsPartBlank()
	{
		characterPrefs prefs = Character("gaon1", "skirt1");
		prefs.hair = prefs.gaon = prefs.skirt = true;
		// An empty key, and a key with no sprite of that name in the pool (skirt9), must both
		// leave the fresh renderer without a sprite.
		PlayerPrefs.SetString("hair", "");
		PlayerPrefs.SetString("gaon", "gaon1");
		PlayerPrefs.SetString("skirt", "skirt9");

		prefs.UpdateCharacter();
		Assert.Null(Drawn(prefs.hair_obj));
		Assert.Equal("gaon1", Drawn(prefs.gaon_obj));
		Assert.Null(Drawn(prefs.skirt_obj));
	}

	[Fact]
	public void ALipOrBrowKeyThatMatchesNoSpriteLeavesItsRenderer()
	{
		characterPrefs prefs = Character("lip_red1", "lip_red2", "eye_brow2_1", "eye_brow2_3");
		prefs.lips = prefs.brows = true;
		// Lips and brows are expected to keep what the renderer already held when no sprite
		// matches, so a marker sprite named before is placed first. lip_red3 and eye_brow2_2 are
		// missing from the pool.
		prefs.lips3_obj.GetComponent<SpriteRenderer>().sprite = Sprite("before");
		prefs.brow2_obj.GetComponent<SpriteRenderer>().sprite = Sprite("before");
		foreach (int i in new[] { 1, 2, 3 })
		{
			PlayerPrefs.SetString("lip" + i, "lip_red" + i);
			PlayerPrefs.SetString("brow" + i, "eye_brow2_" + i);
		}

		prefs.UpdateCharacter();
		Assert.Equal(new[] { "lip_red1", "lip_red2", "before" }, new[] { prefs.lips1_obj, prefs.lips2_obj, prefs.lips3_obj }.Select(Drawn));
		Assert.Equal(new[] { "eye_brow2_1", "before", "eye_brow2_3" }, new[] { prefs.brow1_obj, prefs.brow2_obj, prefs.brow3_obj }.Select(Drawn));
	}

	// The wardrobe

	[Fact]
	public void ChoosingAPieceDrawsItMovesItAndSavesIt()
	{
		GameObject skirt = Make("skirt", typeof(SpriteRenderer));
		var piece = Make("skirt4_button", typeof(AudioSource), typeof(clothChanger)).GetComponent<clothChanger>();
		piece.toChange = skirt;
		piece.toChangeSprite = Sprite("skirt4");
		piece.partName = "skirt";
		piece.useLocations = true;
		piece.location = new Vector2(0, -2);

		piece.change();
		Assert.Equal("skirt4", Drawn(skirt));
		// The piece's location is expected to become the part's local position once useLocations
		// is on.
		Assert.Equal(new Vector2(0, -2), (Vector2)skirt.transform.localPosition);
		Assert.Equal("skirt4", PlayerPrefs.GetString("skirt"));
		Assert.True(piece.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void GaonSetterReappliesTheSavedGown()
	{
		PlayerPrefs.SetString("gaon", "gaon2");
		GameObject gown = Make("gaon", typeof(SpriteRenderer));
		GameObject[] pieces = new[] { "gaon1", "gaon2", "gaon3" }.Select(name =>
		{
			var piece = Make(name + "_button", typeof(clothChanger)).GetComponent<clothChanger>();
			piece.toChange = gown;
			piece.toChangeSprite = Sprite(name);
			piece.partName = "gaon";
			return piece.gameObject;
		}).ToArray();
		// Three buttons share one gown renderer. After one frame, the button whose sprite matches
		// the saved gaon2 is expected to have been applied.
		Make("gaonSetter", typeof(gaonSetter)).GetComponent<gaonSetter>().gaons = pieces;

		Engine.Frame();
		Assert.Equal("gaon2", Drawn(gown));
	}

	[Fact]
	public void SavingAnOutfitStoresItsPiecesAndRedraws()
	{
		string[] pieces = { "body", "hair", "gaon", "skirt", "necklace", "shoes", "top" };
		characterPrefs prefs = Character(pieces.Select(p => p + "5").ToArray());
		prefs.body = prefs.hair = prefs.gaon = prefs.skirt = prefs.necklace = prefs.shoes = prefs.top = true;
		var outfit = Make("outfit", typeof(setCharacter_Clothes)).GetComponent<setCharacter_Clothes>();
		Parts(outfit, pieces);
		foreach (string p in pieces) typeof(setCharacter_Clothes).GetField(p + "_SP").SetValue(outfit, Sprite(p + "5"));
		outfit.set = prefs.gameObject;

		outfit.savePrefChar();
		Assert.All(pieces, p => Assert.Equal(p + "5", PlayerPrefs.GetString(p)));
		Assert.All(pieces, p => Assert.Equal(p + "5", Drawn((GameObject)typeof(characterPrefs).GetField(p + "_obj").GetValue(prefs))));
	}

	[Theory]
	[InlineData("eyes_blue", "blue")]
	[InlineData("eyes_grey", "pink")]
	public void EyesSaveTheirColourAndRedraw(string button, string colour)
	{
		characterPrefs prefs = Character("eye_L_pink", "eye_R_pink", "eye_L_blue", "eye_R_blue");
		prefs.eyes = true;
		PlayerPrefs.SetString("eye_L", "eye_L_pink");
		PlayerPrefs.SetString("eye_R", "eye_R_pink");

		Make(button, typeof(eyes)).SendMessage("OnMouseDown");
		Assert.Equal("eye_L_" + colour, PlayerPrefs.GetString("eye_L"));
		Assert.Equal("eye_R_" + colour, PlayerPrefs.GetString("eye_R"));
		Assert.Equal("eye_L_" + colour, Drawn(prefs.eye_L_obj));
		Assert.Equal("eye_R_" + colour, Drawn(prefs.eye_R_obj));
	}

	// Spa and make-up props

	[Fact]
	public void ADraggedPropFollowsThePointerAndSnapsBackOnRelease()
	{
		Screen.width = 1080;
		Screen.height = 1920;
		GameObject camera = Make("Main Camera", typeof(Camera));
		camera.tag = "MainCamera";
		camera.GetComponent<Camera>().orthographicSize = 960;
		GameObject prop = Make("sponge", typeof(SpriteRenderer), typeof(dragScript), typeof(enableLoc));
		prop.GetComponent<enableLoc>().spawn = new Vector2(2, -3);
		Engine.Frame();
		Assert.Equal(new Vector2(2, -3), (Vector2)prop.transform.localPosition);

		prop.SendMessage("OnMouseDown");
		// Screen 1080 by 1920 with orthographicSize 960 makes one pixel one world unit (2 × 960 /
		// 1920). With the camera at the origin, pointer (640, 1060) maps to (640 − 540, 1060 −
		// 960) = (100, 100).
		Input.mousePosition = new Vector3(640, 1060, 0);
		prop.SendMessage("OnMouseDrag");
		Engine.Frame();
		Assert.Equal(new Vector2(100, 100), (Vector2)prop.transform.position);
		// While dragged, the prop is expected to sit at sorting order 13000.
		Assert.Equal(13000, prop.GetComponent<SpriteRenderer>().sortingOrder);

		prop.SendMessage("OnMouseUp");
		Engine.Frame();
		// Release is expected to bring the prop back to the spawn that enableLoc set on the first
		// frame.
		Assert.Equal(new Vector2(2, -3), (Vector2)prop.transform.localPosition);
	}

	[Fact]
	public void HintMarkersShowWhilePressedOrForTheirTime()
	{
		GameObject marker = Make("hint");
		marker.SetActive(false);
		GameObject brush = Make("brush", typeof(handHolding));
		brush.GetComponent<handHolding>().markers = new[] { marker };

		brush.SendMessage("OnMouseDown");
		Assert.True(marker.activeSelf);
		brush.SendMessage("OnMouseUp");
		Assert.False(marker.activeSelf);

		brush.GetComponent<handHolding>().useTimer = true;
		brush.GetComponent<handHolding>().timer = 1;
		brush.SendMessage("OnMouseDown");
		brush.SendMessage("OnMouseUp");
		// Run(0.9f) is 45 frames and Run(0.1f) is 5 more, so the marker must still show just
		// before the one-second timer ends and be hidden once it has.
		Engine.Run(0.9f);
		Assert.True(marker.activeSelf);
		Engine.Run(0.1f);
		Assert.False(marker.activeSelf);
	}

	[Fact]
	public void ALipstickDroppedOnTheLipsPlaysColoursThemAndComesBackAtItsSpawn()
	{
		characterPrefs prefs = Character("lip_pink1", "lip_pink2", "lip_pink3");
		prefs.lips = true;
		GameObject lips = Make("lipsTarget", typeof(BoxCollider2D));
		Animator shine = Make("shine", typeof(Animator)).GetComponent<Animator>();
		shine.enabled = false;
		GameObject marker = Make("hint");
		GameObject prop = Make("lipstickprop_Pink", typeof(Animator), typeof(BoxCollider2D), typeof(handHolding), typeof(targetReached));
		prop.transform.position = new Vector3(4, 1, 0);
		var reached = prop.GetComponent<targetReached>();
		reached.target = lips;
		reached.targets = new[] { shine.gameObject };
		reached.waitTime = 0.5f;
		reached.write = true;
		prop.GetComponent<handHolding>().markers = new[] { marker };
		Engine.Frame();
		Assert.Equal(new Vector3(4, 1, 0), prop.transform.position);

		prop.transform.position = new Vector3(0, 2, 0);
		prop.SendMessage("OnTriggerEnter2D", lips.GetComponent<BoxCollider2D>());
		Assert.True(prop.GetComponent<Animator>().enabled);
		Assert.False(prop.GetComponent<BoxCollider2D>().enabled);
		// 25 frames cover the 0.5 s waitTime before the shine animator turns on; the following
		// second covers the rest of the sequence.
		Engine.Run(0.5f);
		Assert.True(shine.enabled);
		Engine.Run(1);
		Assert.False(marker.activeSelf);
		Assert.False(prop.activeSelf);
		// The Pink ending of the prop's name selects the lip_pink sprites.
		Assert.Equal("lip_pink1", PlayerPrefs.GetString("lip1"));
		Assert.Equal("lip_pink3", Drawn(prefs.lips3_obj));

		// The stub's SetActive calls OnEnable again on awake behaviours, so reactivation is
		// expected to restore the position, the collider and the animator.
		prop.SetActive(true);
		Assert.Equal(new Vector3(4, 1, 0), prop.transform.position);
		Assert.True(prop.GetComponent<BoxCollider2D>().enabled);
		Assert.False(prop.GetComponent<Animator>().enabled);
	}

	[Fact]
	public void APropWithoutAnimationStartsItsTargetAndHides()
	{
		GameObject face = Make("face", typeof(Animator), typeof(BoxCollider2D));
		face.GetComponent<Animator>().enabled = false;
		GameObject prop = Make("cream", typeof(BoxCollider2D), typeof(handHolding), typeof(targetReached));
		prop.GetComponent<targetReached>().target = face;
		prop.GetComponent<handHolding>().markers = new GameObject[0];
		Engine.Frame();

		prop.SendMessage("OnTriggerEnter2D", face.GetComponent<BoxCollider2D>());
		Assert.True(face.GetComponent<Animator>().enabled);
		// With no animator on the prop, the face's animator and the hiding happen within the
		// trigger call itself, with no frame run.
		Assert.False(prop.activeSelf);
	}

	[Theory]
	[InlineData("lipstickprop_Red", "lip", "lip_red")]
	[InlineData("lipstickprop_Blue", "lip", "lip_blue")]
	[InlineData("browprop_3", "brow", "eye_brow3_")]
	[InlineData("sponge", "lip", "lip_pink")]
	public void WritePrefsSavesTheThreeSpritesItsNameStandsForAndRedraws(string prop, string key, string sprite)
	{
		characterPrefs prefs = Character(sprite + "1", sprite + "2", sprite + "3");
		prefs.lips = prefs.brows = true;
		// The lips start as lip_pink, so in the sponge row the values read back equal those
		// already saved.
		foreach (int i in new[] { 1, 2, 3 }) PlayerPrefs.SetString("lip" + i, "lip_pink" + i);

		// The prop's name alone picks the sprite family and the keys: browprop_3 writes
		// eye_brow3_1 to eye_brow3_3 under brow1 to brow3.
		Make(prop, typeof(targetReached)).GetComponent<targetReached>().WritePrefs();
		Assert.Equal(new[] { sprite + "1", sprite + "2", sprite + "3" }, new[] { 1, 2, 3 }.Select(i => PlayerPrefs.GetString(key + i)));
		Assert.Equal(sprite + "1", Drawn(key == "lip" ? prefs.lips1_obj : prefs.brow1_obj));
	}

	[Fact]
	public void DelAfterAnimStartsItsTargetsHidesTheHintsAndGoes()
	{
		GameObject towel = Make("towel", typeof(BoxCollider2D));
		Animator steam = Make("steam", typeof(Animator)).GetComponent<Animator>();
		steam.enabled = false;
		GameObject marker = Make("hint");
		GameObject prop = Make("water", typeof(BoxCollider2D), typeof(handHolding), typeof(delAfterAnim));
		var del = prop.GetComponent<delAfterAnim>();
		del.target = towel;
		// The targets list holds a null entry ahead of steam, and the test expects steam to be
		// reached regardless.
		del.targets = new[] { null, steam.gameObject };
		del.waitTime = 1;
		del.destroy = true;
		prop.GetComponent<handHolding>().markers = new[] { marker };

		prop.SendMessage("OnTriggerEnter2D", towel.GetComponent<BoxCollider2D>());
		Engine.Run(1);
		Assert.True(steam.enabled);
		// GameObject.Find returns only active objects still in the scene, so null means steam was
		// hidden or destroyed after its animator started.
		Assert.Null(GameObject.Find("steam"));
		// In half a second more (25 frames), the hints must be hidden and the prop itself gone.
		Engine.Run(0.5f);
		Assert.False(marker.activeSelf);
		Assert.Null(GameObject.Find("water"));
	}

	[Fact]
	public void ATargetEnteringPlaysTheSoundAfterItsDelayAndLeavingStopsIt()
	{
		GameObject foam = Make("foam", typeof(BoxCollider2D));
		GameObject hair = Make("hair", typeof(AudioSource), typeof(TriggerEnterSoundPlay));
		var sound = hair.GetComponent<TriggerEnterSoundPlay>();
		sound.target = foam;
		sound.useDelay = true;
		sound.delayTime = 0.5f;
		AudioSource audio = hair.GetComponent<AudioSource>();

		hair.SendMessage("OnTriggerEnter2D", foam.GetComponent<BoxCollider2D>());
		// With a 0.5 s delay nothing plays at the moment of entry; 25 frames later the source must
		// be playing.
		Assert.False(audio.isPlaying);
		Engine.Run(0.5f);
		Assert.True(audio.isPlaying);
		hair.SendMessage("OnTriggerExit2D", foam.GetComponent<BoxCollider2D>());
		Assert.False(audio.isPlaying);
	}

	[Fact]
	public void TheShowerSoundsWhileHeld()
	{
		GameObject shower = Make("shower", typeof(AudioSource), typeof(showerSound));
		shower.SendMessage("OnMouseDown");
		Assert.True(shower.GetComponent<AudioSource>().isPlaying);
		shower.SendMessage("OnMouseUp");
		Assert.False(shower.GetComponent<AudioSource>().isPlaying);
	}
}
