/*
 * Each test builds the example's scene in a fresh random temp folder, sends the console to a
 * StringWriter and runs one frame so that every behaviour gets its Start call. The helpers clear
 * the writer before they run anything, so the string they return holds only the lines printed by
 * that frame or GUI pass, and the assertions match those lines. Dispose deletes the folder, which
 * takes the prefs file and any saved pictures with it.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-ins keep their state in statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test runs the example's scene, 1080x1920, as Unity would run it. The buttons: AR (150, 1770),
// camera (370, 1770), language (590, 1770), menu (800, 1770), flash (800, 150), spanish (540, 460),
// english (540, 540). The models: SagradaFamilia (200, 1200), TorreAgbar (500, 1200), WWW (800, 1200),
// Touchmodels (500, 1500).
public class ZenvafenTests : IDisposable
{
	/// <summary>
	/// A new folder per test keeps one test's PlayerPrefs.json and pictures from reaching another,
	/// so the picture count starts from 0 in each test.
	/// </summary>
	string dataPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
	StringWriter output = new StringWriter();
	Zenvafen zenvafen;

	public ZenvafenTests()
	{
		// The output is redirected before the scene is built, so everything the scene prints lands
		// in this writer.
		Console.SetOut(output);
		zenvafen = Scene.Build(dataPath);
		// Engine.Frame calls Start only on behaviours not yet started, so this first frame starts
		// every one of them before any test step runs.
		Engine.Frame(0.02f);
	}

	public void Dispose()
	{
		Directory.Delete(dataPath, true);
	}

	string Frame(float seconds)
	{
		// The builder is cleared in place rather than replaced, because Console still writes to
		// this same StringWriter.
		output.GetStringBuilder().Clear();
		Engine.Frame(seconds);
		return output.ToString();
	}

	string Tap(float x, float y)
	{
		Engine.Press(x, y);
		// Press sets the down and held flags only until this frame's GUI pass clears them, so each
		// Tap is a single click.
		return Frame(0.02f);
	}

	// The GUI pass alone, as when it is drawn before an Update puts the menu back to AR.
	string DrawMenu(MenuOption menu)
	{
		// Only OnGUI runs here, so no Update can change the menu first, and any Press made before
		// this call counts for this one pass only.
		zenvafen.menu = menu;
		output.GetStringBuilder().Clear();
		Engine.DrawGUI();
		return output.ToString();
	}

	[Fact]
	public void ARScreenDrawsItsButtonsTheTutorialUntilATapThenFlashOrTouchModel()
	{
		string frame = Frame(0.02f);
		foreach (string texture in new[] { "backgroundRenderMode", "arButton", "cameraButton", "languageButton", "menuButton", "tutorial" })
			Assert.Contains("draw " + texture + " ", frame);
		Assert.DoesNotContain("flashButton", frame);
		Tap(540, 1000);
		frame = Frame(0.02f);
		Assert.DoesNotContain("tutorial", frame);
		Assert.Contains("draw flashButton (756, 96, 103.68, 103.68)", frame);
		zenvafen.isVisible = true;
		frame = Frame(0.02f);
		Assert.Contains("draw touchModelButton", frame);
		Assert.DoesNotContain("flashButton", frame);
	}

	[Fact]
	public void HideTutorialHidesItWithoutATap()
	{
		zenvafen.HideTutorial();
		Assert.DoesNotContain("tutorial", Frame(0.02f));
	}

	[Fact]
	public void CameraButtonSavesANumberedPictureToTheGalleryOnceUntilReleased()
	{
		string frame = Tap(370, 1770);
		// The first saved picture is numbered 0 and goes in the data folder.
		string picture = Path.Combine(dataPath, "Picture 0.png");
		Assert.Contains("gallery " + picture + " \"Zenvafen MApp\"", frame);
		Assert.Contains("sound cameraClickSound", frame);
		Assert.Equal(new byte[] { 137, 80, 78, 71 }, File.ReadAllBytes(picture).Take(4));
		Assert.DoesNotContain("gallery", Tap(370, 1770));
		// Building again over the same folder acts as a relaunch; the next picture is numbered 1,
		// so the count outlives the scene.
		zenvafen = Scene.Build(dataPath);
		Assert.Contains("Picture 1.png", Tap(370, 1770));
	}

	[Fact]
	public void ARButtonAndLuanchARStartTheCameraInARMode()
	{
		string frame = Tap(150, 1770);
		Assert.Contains("camera started", frame);
		Assert.DoesNotContain("gallery", frame);
		zenvafen.menu = MenuOption.MainMenu;
		output.GetStringBuilder().Clear();
		// LuanchAR is called directly, outside any frame, after the menu has been moved off AR.
		zenvafen.LuanchAR();
		Assert.Contains("camera started", output.ToString());
		Assert.Equal(MenuOption.AR, zenvafen.menu);
	}

	[Fact]
	public void FlashButtonSwitchesTheTorchOnThenOff()
	{
		Assert.Contains("torch on", Tap(800, 150));
		// A one-second frame lets any Invoke due within that second run before the next tap.
		Frame(1f);
		Assert.Contains("torch off", Tap(800, 150));
	}

	[Fact]
	public void LanguageChoiceIsStoredAndHidesTheChoices()
	{
		string prefs = Path.Combine(dataPath, "PlayerPrefs.json");
		Tap(590, 1770);
		string frame = Frame(1f);
		Assert.Contains("draw spanish ", frame);
		Assert.Contains("draw english ", frame);
		Tap(540, 460);
		// The stored prefs are JSON with the string pairs that SetString writes.
		Assert.Contains("\"Language\":\"Spanish\"", File.ReadAllText(prefs));
		Assert.DoesNotContain("spanish", Frame(1f));
		Tap(590, 1770);
		Frame(1f);
		Tap(540, 540);
		Assert.Contains("\"Language\":\"English\"", File.ReadAllText(prefs));
	}

	[Fact]
	public void MenuButtonOpensThePartnerSite()
	{
		Assert.Contains("open http://www.partner-site.example", Tap(800, 1770));
	}

	[Fact]
	public void TaggedModelsPlayTheirVideoOrOpenTheLink()
	{
		Assert.Contains("movie Sagrada Familia.mp4", Tap(200, 1200));
		Assert.Contains("movie Torre Agbar.mp4", Tap(500, 1200));
		Assert.Contains("open http://city-guide.example/placeholder/", Tap(800, 1200));
		// The link is set to the literal text "Null", and a tap on the WWW model then opens
		// nothing.
		zenvafen.link = "Null";
		Assert.DoesNotContain("open", Tap(800, 1200));
		zenvafen.PlayVideo(Video.Montjuic);
		Assert.Contains("movie Montjuic.mp4", output.ToString());
	}

	[Fact]
	public void TouchmodelsOpensItsLink()
	{
		Assert.Contains("open http://city-guide.example/touch-model/", Tap(500, 1500));
	}

	[Fact]
	public void AutoKeepsTheCameraOnContinuousAutofocus()
	{
		// The focus is forced back to normal so that the next frame has to switch it to continuous
		// autofocus again.
		CameraDevice.Instance.focusMode = CameraDevice.FocusMode.FOCUS_MODE_NORMAL;
		Frame(0.02f);
		Assert.Equal(CameraDevice.FocusMode.FOCUS_MODE_CONTINUOUSAUTO, CameraDevice.Instance.focusMode);
	}

	[Fact]
	public void BackKeyQuitsAndOrientationReturnsToPortrait()
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		Frame(0.02f);
		Assert.Equal(ScreenOrientation.Portrait, Screen.orientation);
		Engine.Key(KeyCode.Escape);
		Assert.Contains("quit", Frame(0.02f));
		Assert.True(Engine.quit);
	}

	[Fact]
	public void MainMenuButtonsOpenTheirCityGuidePages()
	{
		Assert.Contains("draw menuBackground", DrawMenu(MenuOption.MainMenu));
		// This press is seen by the one GUI pass that DrawMenu runs next, then used up.
		Engine.Press(540, 300);
		Assert.Contains("open http://city-guide.example/atracciones-turisticas-barcelona/", DrawMenu(MenuOption.MainMenu));
		Frame(1f);
		Engine.Press(540, 620);
		Assert.Contains("open http://city-guide.example/transportes-barcelona/", DrawMenu(MenuOption.MainMenu));
		Frame(1f);
		Engine.Press(540, 940);
		Assert.Contains("open http://city-guide.example/barrios-barcelona/", DrawMenu(MenuOption.MainMenu));
	}

	[Fact]
	public void AttractionsGridPicksACellThatShowsAScrollingPageWithBack()
	{
		string grid = DrawMenu(MenuOption.Attractions);
		for (int i = 0; i < 8; i++)
			Assert.Contains("draw attractions " + i + " ", grid);
		Engine.Press(800, 600);
		DrawMenu(MenuOption.Attractions);
		Frame(1f);
		// The chosen page is drawn 1080 wide at the top left.
		Assert.Contains("draw spanishTest (0, 0, 1080, 19360)", DrawMenu(MenuOption.Attractions));
		// A press at y 1000 that is then held at y 800 drags up by 200, and the page is then drawn
		// 200 higher, at y -200.
		Engine.Press(540, 1000);
		DrawMenu(MenuOption.Attractions);
		Engine.Hold(540, 800);
		DrawMenu(MenuOption.Attractions);
		Assert.Contains("draw spanishTest (0, -200, 1080, 19360)", DrawMenu(MenuOption.Attractions));
		// A tap near the bottom left corner hits the back button and returns to the main menu.
		Engine.Press(25, 1910);
		DrawMenu(MenuOption.Attractions);
		Assert.Equal(MenuOption.MainMenu, zenvafen.menu);
	}

	[Theory]
	[InlineData(MenuOption.Transportation, "transportation")]
	[InlineData(MenuOption.Neighborhoods, "neighborhoods")]
	public void ListMenusDrawFourRowsAndATapPicksOne(MenuOption menu, string rows)
	{
		string list = DrawMenu(menu);
		for (int i = 0; i < 4; i++)
			Assert.Contains("draw " + rows + " " + i + " ", list);
		Engine.Press(540, 700);
		DrawMenu(menu);
		// Once a row has been picked, the next pass draws none of the rows.
		Assert.DoesNotContain(rows, DrawMenu(menu));
	}

	[Fact]
	public void CommentsBackReturnsToTheMainMenu()
	{
		Engine.Press(100, 1850);
		DrawMenu(MenuOption.Comments);
		Assert.Equal(MenuOption.MainMenu, zenvafen.menu);
	}
}
