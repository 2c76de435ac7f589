/*
 * Test helpers over the example's scenes: the constructor resets the engine, saved prefs and every
 * game static, because statics outlive each test instance. Do feeds steps to Scenes.Do in order,
 * and Find, Menu and Banner read back state.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts from a cleared scene, saved game and statics, and drives the example's scenes.
public class Fresh {

	public Fresh () {
		Engine.Clear ();
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		AudioListener.volume = 1;
		Application.requestedLevel = -1;
		Application.openedURL = null;
		Application.quitCalled = false;
		Gun.shot = false;
		General.score = 0;
		GuiScript.completed = GuiScript.failed = GuiScript.nextbool = false;
		MainMenuScript.leveltoload = 0;
		MainMenuScript.levelsMenu = MainMenuScript.isShowLoadingAd = MainMenuScript.once = MainMenuScript.timerpref = false;
		MainMenuScript.splashcheck = true;
		GunsUnlock.counter = 1;
		// These IAPManager fields are private and static, so reflection is the only way to clear
		// them.
		foreach (string f in new[] { "m_StoreController", "m_StoreExtensionProvider" }) {
			typeof (IAPManager).GetField (f, BindingFlags.NonPublic | BindingFlags.Static).SetValue (null, null);
		}
	}

	protected static void Do (params string[] steps) {
		foreach (string step in steps) {
			Scenes.Do (step);
		}
	}

	protected static T Find<T> () {
		// Returns the first match in the engine's object order; First throws if no object holds a
		// T.
		return Engine.objects.Select (o => o.GetComponent<T> ()).First (c => c != null);
	}

	// A purchase delivered by the test's own call; the store stand-in answers every other unpaid.
	protected static PurchaseProcessingResult Deliver (string id) {
		return Find<IAPManager> ().ProcessPurchase (new PurchaseEventArgs (new Product (id, ProductType.Consumable)));
	}

	/// <summary>
	/// The cast throws InvalidCastException after a level scene is loaded.
	/// </summary>
	protected static MainMenuScript Menu { get { return (MainMenuScript) Scenes.script; } }

	protected static bool Banner { get { return Ads_Manager.Instance.largeBannerShown; } }
}
