/*
 * Exercises the plugin-side helpers: the two frame-rate overlays, a field read by name, the WP8
 * popups, the preview back button, the singleton base and the multimedia scene. Overlays are
 * checked through GUI.Drawn, the labels drawn in the last frame, after Engine.Frames advances with
 * a fixed frame time. Popups are checked through the result passed to OnComplete and whether their
 * object is gone afterwards.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class PluginTests : GameTest
{
	/// <summary>
	/// Texts of every label drawn, in drawing order.
	/// </summary>
	static string[] Labels() { return GUI.Drawn.Select(d => d.text).ToArray(); }

	[Fact]
	public void FpsShowsTheAveragedFrameTime()
	{
		Obj("Fps", null, typeof(FPS));
		// 200 frames of 0.02 s average 20 ms, which is 1 / 0.02 = 50 fps.
		Engine.Frames(200, 0.02f);
		Assert.Equal(new[] { "20.0 ms (50 fps)" }, Labels());
	}

	[Fact]
	public void TheFpsCounterShowsEachIntervalAndReadsBackTheLastSavedAverage()
	{
		// The saved average is read at start and shown as "LT avg 42.0", next to the current rate
		// and the minimum.
		PlayerPrefs.SetFloat("LastAVG", 42f);
		Obj("Counter", null, typeof(FPSCounter));
		Engine.Frames(120, 0.02f);
		Assert.Contains("50.0 | 20.0 Мs  | QSetting: 0", Labels());
		Assert.Contains(" MIN 50.0", Labels());
		Assert.Contains(" LT avg 42.0", Labels());

		FPSCounter counter = Object.FindObjectOfType<FPSCounter>();
		// Slower frames of 0.25 s make the counter write its average to "LastAVG". A counter
		// created later shows that value to one decimal.
		Engine.Frames(400, 0.25f);
		Assert.True(PlayerPrefs.HasKey("LastAVG"));
		Assert.Equal(counter.AvgFps, PlayerPrefs.GetFloat("LastAVG"));
		Obj("Next launch", null, typeof(FPSCounter));
		Engine.Frame(0.25f);
		Assert.Contains(" LT avg " + counter.AvgFps.ToString("f1"), Labels());
	}

	[Fact]
	public void AFieldIsReadByItsNameEachFrame()
	{
		FieldFromString field = Obj("Field", null, typeof(FieldFromString)).GetComponent<FieldFromString>();
		// After three frames the log holds 1, 2, 3. After twenty frames in all, the field is back
		// to Word1.
		Frames(3);
		Assert.Equal("Word3", field.Field);
		Assert.Equal(3, field.Test);
		Assert.Equal(new[] { "1", "2", "3" }, Engine.Log);
		Frames(17);
		Assert.Equal("Word1", field.Field);
		Assert.Equal(1, field.Test);
	}

	[Fact]
	public void EachPopupReportsItsResultAndGoes()
	{
		WP8DialogResult? result = null;
		WP8Dialog dialog = WP8Dialog.Create("Title", "Message");
		Assert.Equal("Message", GameObject.Find("WP8Dialog").GetComponent<WP8Dialog>().message);
		dialog.OnComplete += r => result = r;
		// OK reports YES, and the dialog object is gone after one frame; a destroyed Unity object
		// converts to false.
		dialog.OnOkDel();
		Frames(1);
		Assert.Equal(WP8DialogResult.YES, result);
		Assert.False(GameObject.Find("WP8Dialog"));

		dialog = WP8Dialog.Create("Title", "Message");
		dialog.OnComplete += r => result = r;
		dialog.OnCancelDel();
		Assert.Equal(WP8DialogResult.NO, result);

		WP8Message message = WP8Message.Create("Note", "Saved");
		message.OnComplete += r => result = r;
		message.onPopUpCallBack();
		Assert.Equal(WP8DialogResult.YES, result);

		WP8RateUsPopUp rate = WP8RateUsPopUp.Create("Rate", "Rate us");
		rate.OnComplete += r => result = r;
		rate.OnOkDel();
		Frames(1);
		Assert.Equal(WP8DialogResult.YES, result);
		Assert.False(rate);
		rate = WP8RateUsPopUp.Create("Rate", "Rate us");
		rate.OnComplete += r => result = r;
		// Cancel on the rate popup reports DECLINED rather than NO, and no popup of any kind is
		// left afterwards.
		rate.OnCancelDel();
		Frames(1);
		Assert.Equal(WP8DialogResult.DECLINED, result);
		Assert.False(rate);
		Assert.Empty(Object.FindObjectsOfType(typeof(WP8PopupBase)));
	}

	[Fact]
	public void TheBackButtonTakesThePlayerBackFromAnotherScene()
	{
		SceneManager.LoadScene("Shop");
		WP8NativePreviewBackButton.Create();
		WP8NativeUtils.ShowPreloader();
		Frames(1);
		// Nothing is drawn while the active scene is the one the button returns to.
		Assert.Empty(Labels());
		SceneManager.LoadScene("Options");
		Frames(1);
		GUI.Item back = Assert.Single(GUI.Drawn);
		Assert.Equal("Back", back.text);
		// GUI rects count y from the top and the mouse counts from the bottom, so this points 5
		// pixels inside the button's top-left corner. For example, a rect at y 10 on a 480-high
		// screen gives a mouse y of 465.
		Engine.MousePosition = new Vector3(back.rect.x + 5, Screen.height - back.rect.y - 5, 0);
		Engine.MouseDown = true;
		Frames(1);
		Assert.Equal("Shop", SceneManager.GetActiveScene().name);
		// The button survives the scene change back.
		Assert.True(Object.FindObjectOfType<WP8NativePreviewBackButton>());
	}

	/// <summary>
	/// Minimal subclass, so the generic singleton can be tested on a type of its own.
	/// </summary>
	public class Store : WPN_Singletone<Store> { }

	[Fact]
	public void TheSingletonIsFoundOrCreatedOnce()
	{
		Assert.False(WPN_Singletone<Store>.HasInstance);
		// The first read creates an object named after the type, and later reads return that same
		// object. Destroying it clears HasInstance.
		Store first = WPN_Singletone<Store>.instance;
		Assert.True(WPN_Singletone<Store>.HasInstance);
		Assert.Same(first, WPN_Singletone<Store>.instance);
		Assert.Equal("Store", first.name);
		Assert.Single(Object.FindObjectsOfType(typeof(Store)));

		Object.DestroyImmediate(first.gameObject);
		Assert.False(WPN_Singletone<Store>.HasInstance);
		// A component placed in the scene is found and returned, rather than a new one being
		// created.
		Store placed = Obj("Placed", null, typeof(Store)).GetComponent<Store>();
		Assert.Same(placed, WPN_Singletone<Store>.instance);
	}

	[Fact]
	public void TheMultimediaSceneShowsItsTextureAsASprite()
	{
		MultimediaSceneController scene = Obj("Scene", null, typeof(MultimediaSceneController)).GetComponent<MultimediaSceneController>();
		scene.SampleImage = Obj("Image", null, typeof(Image)).GetComponent<Image>();
		// The sprite is expected to cover the whole 64×32 texture.
		scene.SampleTexture = new Texture2D(64, 32);
		Frames(1);
		Sprite sprite = scene.SampleImage.sprite;
		Assert.Same(scene.SampleTexture, sprite.texture);
		Assert.Equal(new Rect(0, 0, 64, 32), sprite.rect);
		Assert.Equal(new Vector2(0.5f, 0.5f), sprite.pivot);
	}
}
