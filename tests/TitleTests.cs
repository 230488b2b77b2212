/*
 * Checks the title flow: after a one-second settle, tapping Play saves a default outfit and sets
 * the splash's movein flag. Home then loads two seconds later, and the splash object survives the
 * load while Play does not.
 */
using UnityEngine;
using Xunit;

public class TitleTests : SceneTest
{
	[Fact]
	public void TappingPlaySavesTheOutfitAndLoadsHomeBehindTheKeptSplash()
	{
		Make("characterManager", typeof(initiate_Character));
		GameObject splash = Make("SplashScreen", typeof(Animator));
		Make("splashKeeper", typeof(dontDestroy)).GetComponent<dontDestroy>().Splash = splash;
		GameObject play = Make("Play", typeof(ButtonTrigger));
		play.GetComponent<ButtonTrigger>().Splash = splash;
		Engine.Run(1);

		play.SendMessage("OnMouseDown");
		Assert.Equal("top1", PlayerPrefs.GetString("top"));
		Assert.Equal("shoes_fancy_green", PlayerPrefs.GetString("shoes"));
		Assert.Equal("skirt6", PlayerPrefs.GetString("skirt"));
		Assert.Equal("necklace1", PlayerPrefs.GetString("necklace"));
		Assert.True(splash.GetComponent<Animator>().GetBool("movein"));
		// At 1.9 s nothing is loaded yet; the next 0.1 s crosses the two-second mark.
		Engine.Run(1.9f);
		Assert.Null(Application.loadedLevelName);

		Engine.Run(0.1f);
		Assert.Equal("home", Application.loadedLevelName);
		Assert.Same(splash, GameObject.Find("SplashScreen"));
		Assert.Null(GameObject.Find("Play"));
	}
}
