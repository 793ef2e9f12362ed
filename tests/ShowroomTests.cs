/*
 * Opens the showroom with Open(1) and drives it through inappurchase button clicks, checking the
 * shown vehicle, its price, the Buy and Play buttons, the canvases and the coin balance. Clicks
 * repeats one click command to step through the vehicles. Coins seeded with PlayerData.AddCurrency
 * put the balance just above or below a price.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ShowroomTests : Play {
	static string Clicks(string method, int times) => Run(Enumerable.Repeat("click inappurchase " + method, times).ToArray());

	[Fact]
	public void BrowsingStopsAtVehicleFourAndBackAtVehicleZero() {
		Open(1);
		Assert.Equal(new[] { "Vehicle0" }, ActiveNames("Vehicle"));
		// Five forward steps from Vehicle0 stop at Vehicle4, priced 20,000. Five back steps return
		// to Vehicle0 and leave inappurchase.count at 0.
		Clicks("nextteam", 5);
		Assert.Equal(new[] { "Vehicle4" }, ActiveNames("Vehicle"));
		Assert.Equal("20,000", Text("CarPrice"));
		Assert.True(Active("Buy"));
		Assert.False(Active("Play"));
		Clicks("backteam", 5);
		Assert.Equal(new[] { "Vehicle0" }, ActiveNames("Vehicle"));
		Assert.Equal(0, inappurchase.count);
		Assert.False(Active("Prices"));
		Assert.True(Active("Play"));
	}

	[Fact]
	public void BuyingChargesThePriceAndTheCarStaysBought() {
		// Vehicle1 costs 5000, so 10000 leaves 5000, too little for the next car. After the scene
		// is reopened, Vehicle1 still shows Play instead of a price.
		PlayerData.AddCurrency(10000);
		Open(1);
		Run("click inappurchase nextteam", "click inappurchase bikeselect");
		Assert.True(Get<Canvas>("BuyCarCanvas").enabled);
		Assert.False(Get<Canvas>("MainCanvas").enabled);
		Run("click inappurchase BUYCAR");
		Assert.Equal(5000, PlayerData.GetCurrency());
		Assert.Equal("5000", Text("Coins"));
		Assert.True(Active("Play"));
		Assert.True(Get<Canvas>("MainCanvas").enabled);
		Run("click inappurchase nextteam", "click inappurchase bikeselect");
		Assert.False(Get<Canvas>("BuyCarCanvas").enabled);
		Assert.True(Get<Canvas>("NotEnoughCanvas").enabled);
		Open(1);
		Run("click inappurchase nextteam");
		Assert.True(Active("Play"));
		Assert.False(Active("Prices"));
	}

	[Fact]
	public void BuyWithoutEnoughCoinsShowsTheNotEnoughCanvasUntilAVideoPaysTheRest() {
		// 4900 is 100 short of 5000, so BUYCAR changes nothing. One 200-coin video makes 5100,
		// enough to reach the buy canvas.
		PlayerData.AddCurrency(4900);
		Open(1);
		Run("click inappurchase nextteam", "click inappurchase bikeselect");
		Assert.True(Get<Canvas>("NotEnoughCanvas").enabled);
		Run("click inappurchase OK", "click inappurchase BUYCAR");
		Assert.True(Get<Canvas>("NotEnoughCanvas").enabled);
		Assert.Equal(4900, PlayerData.GetCurrency());
		Run("click inappurchase DNTBUYCAR");
		Assert.False(Get<Canvas>("NotEnoughCanvas").enabled);
		Run("click inappurchase watchVideo", "click inappurchase bikeselect");
		Assert.True(Get<Canvas>("BuyCarCanvas").enabled);
	}

	[Fact]
	public void RewardedVideoPaysTwoHundredOnceAfterTwoVisits() {
		PlayerData.AddCurrency(100);
		Open(1);
		// The scene is opened twice before the video, and 100 plus the 200 reward gives 300.
		Open(1);
		Run("click inappurchase watchVideo");
		Assert.Equal(300, PlayerData.GetCurrency());
		Assert.Equal("300", Text("Coins"));
	}

	[Fact]
	public void PlayOpensTheLevelSelectAndEscapeTheMainMenu() {
		Open(1);
		Run("click inappurchase playlevel");
		Assert.Equal("madlevel", Host.Scene);
		Open(1);
		Run("key Escape");
		Assert.Equal("MainMenu", Host.Scene);
	}
}
