/*
 * Drives the menu scene through browsing, buying and selecting guns and through the in-app store,
 * then checks saved values in PlayerPrefs and what the gun screen shows. Each test first sets the
 * saved values it needs and then opens the menu. Purchases requested through the store stub are
 * declined and grant nothing, while the delivery tests check what each product id grants.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class GunsAndStoreTests : Fresh {

	[Fact]
	public void BrowsingGuns () {
		PlayerPrefs.SetInt ("cash", 500);
		Scenes.Open ("Menu");
		var guns = Find<GunsUnlock> ();
		Do ("Next");
		Assert.True (guns.gun2.activeSelf);
		Assert.False (guns.gun1.activeSelf || guns.gun3.activeSelf || guns.gun4.activeSelf);
		// These are the five bars for the second gun; the third gun's bars differ, as checked
		// after Previous below.
		Assert.Equal (new[] { 0.6f, 0.5f, 0.3f, 0.4f, 0.6f }, new[] { guns.damage.fillAmount, guns.range.fillAmount, guns.shot.fillAmount, guns.scope.fillAmount, guns.ptani.fillAmount });
		Assert.Equal ("10000", guns.price.text);
		Assert.Equal ("500", guns.cash.text);
		Do ("Next", "Next");
		Assert.True (guns.gun4.activeSelf);
		Assert.Equal ("35000", guns.price.text);
		// Previous from the fourth gun steps back to the third, priced at 25000.
		Do ("Previous");
		Assert.True (guns.gun3.activeSelf);
		Assert.Equal ("25000", guns.price.text);
		Assert.Equal (new[] { 0.7f, 0.4f, 0.6f, 0.8f, 0.4f }, new[] { guns.damage.fillAmount, guns.range.fillAmount, guns.shot.fillAmount, guns.scope.fillAmount, guns.ptani.fillAmount });
	}

	[Fact]
	public void BuyingAGun () {
		PlayerPrefs.SetInt ("cash", 30000);
		Scenes.Open ("Menu");
		// Two Nexts reach the third gun, priced at 25000, so 30000 leaves 5000 and that gun,
		// number 3, becomes the selected one.
		Do ("Next", "Next", "Buy");
		Assert.Equal (1, PlayerPrefs.GetInt ("gun3"));
		Assert.Equal (5000, PlayerPrefs.GetInt ("cash"));
		Assert.Equal (3, PlayerPrefs.GetInt ("selectedgun"));
		Assert.Equal ("Selected", Find<GunsUnlock> ().Buytext.text);
	}

	[Fact]
	public void BuyingWithoutEnoughCashOpensTheGetCashPanelAndTakesNothing () {
		// 9999 is one short of the second gun's price of 10000.
		PlayerPrefs.SetInt ("cash", 9999);
		Scenes.Open ("Menu");
		var guns = Find<GunsUnlock> ();
		Do ("Next", "Buy");
		Assert.True (guns.GetcashPanel.activeSelf);
		Assert.False (guns.gun2.activeSelf);
		Assert.Equal (9999, PlayerPrefs.GetInt ("cash"));
		Assert.Equal (0, PlayerPrefs.GetInt ("gun2"));
		// Closing the panel brings back the gun it hid.
		Do ("back");
		Assert.False (guns.GetcashPanel.activeSelf);
		Assert.True (guns.gun2.activeSelf);
	}

	[Fact]
	public void SelectingAGun () {
		PlayerPrefs.SetInt ("gun2", 1);
		Scenes.Open ("Menu");
		var guns = Find<GunsUnlock> ();
		Do ("Next");
		Assert.Equal ("Select", guns.Buytext.text);
		Assert.False (guns.play.activeSelf);
		// The play button is checked only after 0.1 s of further frames.
		Do ("Buy", "wait:0.1");
		Assert.Equal (2, PlayerPrefs.GetInt ("selectedgun"));
		Assert.Equal ("Selected", guns.Buytext.text);
		Assert.True (guns.play.activeSelf);
		Do ("Previous");
		Assert.False (guns.play.activeSelf);
		// Reopening the menu clears the scene's objects, but PlayerPrefs is a static dictionary
		// that Engine.Clear never touches, so the selection survives.
		Scenes.Open ("Menu");
		Assert.Equal (2, PlayerPrefs.GetInt ("selectedgun"));
	}

	[Fact]
	public void StartingWithTheSelectedGun () {
		Scenes.Open ("Menu");
		Do ("Play", "Levels", "ModeNext", "one", "MainPLayButton", "FinallyPLay");
		Assert.Equal (21, Application.requestedLevel);
	}

	[Fact]
	public void StoreStartAndPurchase () {
		// Load runs no frame, so no script's Start has run before this first press, and the store
		// records no request from it.
		Scenes.Load ("Menu");
		Do ("PurchaseCash500");
		Assert.Empty (UnityPurchasing.store.asked);
		string[] ids = { "remove_ads", "unlock_levels", "cash_500", "cash_1000" };
		Assert.Equal (ids, UnityPurchasing.store.products.all.ConvertAll (p => p.definition.id));
		Assert.True (UnityPurchasing.store.products.all.TrueForAll (p => p.availableToPurchase));
		Do ("PurchaseRemoveADS", "PurchaseUnlockLevels", "PurchaseCash500", "PurchaseCash1000");
		// Each request appends its product id in the order pressed; the stub declines every one,
		// so the sum of granted values stays 0.
		Assert.Equal (ids, UnityPurchasing.store.asked);
		Assert.Equal (0, PlayerPrefs.GetInt ("ADSUNLOCK") + PlayerPrefs.GetInt ("UNLOCKLEVELS") + PlayerPrefs.GetInt ("cash"));
	}

	[Fact]
	public void PurchaseDelivery () {
		Scenes.Open ("Menu");
		Assert.Equal (PurchaseProcessingResult.Complete, Deliver ("remove_ads"));
		Assert.Equal (1, PlayerPrefs.GetInt ("ADSUNLOCK"));
		Deliver ("unlock_levels");
		Assert.Equal (1, PlayerPrefs.GetInt ("UNLOCKLEVELS"));
		for (int n = 2; n <= 20; n++) {
			Assert.Equal (1, PlayerPrefs.GetInt ("Level" + n));
		}
		Deliver ("cash_500");
		Deliver ("cash_1000");
		// 500 plus 1000.
		Assert.Equal (1500, PlayerPrefs.GetInt ("cash"));
		// Levels 19 and 20, unlocked along with the rest, show the play button with their locks
		// hidden.
		Do ("ninteen");
		Assert.True (Menu.LevelPLaytButton.activeSelf);
		Assert.False (Menu.lock19.activeSelf || Menu.lock20.activeSelf);
		Do ("twenty");
		Assert.True (Menu.LevelPLaytButton.activeSelf);
	}

	[Fact]
	public void UnknownProductGrantsNothingAndIsStillComplete () {
		Scenes.Open ("Menu");
		// An id outside the catalog still returns Complete and grants none of the three values.
		Assert.Equal (PurchaseProcessingResult.Complete, Deliver ("cash_999"));
		Assert.Equal (0, PlayerPrefs.GetInt ("cash") + PlayerPrefs.GetInt ("ADSUNLOCK") + PlayerPrefs.GetInt ("UNLOCKLEVELS"));
	}
}
