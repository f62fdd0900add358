/*
 * Drives Ride against the stubbed engine and checks its visible effects: chosen material, saved
 * prefs, travelled distance, crash damage, pickups and the restart pulse. xUnit builds a new class
 * instance for each test, so each test gets a fresh Ride, but PlayerPrefs, Handheld.vibrations,
 * Application.loadedLevel and the coroutine clock are static and keep their values across the run.
 */
using UnityEngine;
using Xunit;

public class RideTests
{
	readonly Ride ride = new(0);

	[Fact]
	public void BikeTakesTheSelectedMaterial()
	{
		var bike = new Ride(1).selecter;
		var blue = bike._differentMaterisl[1];
		Assert.Same(blue, bike.mainFrame.materials[2]);
		foreach (var part in new[] { bike.pendulum, bike.fronttyre, bike.backtyre })
			Assert.Same(blue, part.materials[1]);
	}

	[Fact]
	public void StartSavesTheLevel()
	{
		Assert.Equal("Ride", PlayerPrefs.values["Restart"]);
		Assert.Equal("100 %", ride.health.healthText.text);
	}

	[Fact]
	public void DistanceIsThePath()
	{
		ride.DriveTo(3, 0, 0);
		ride.DriveTo(3, 4, 0);
		Assert.Equal("7", ride.health._text.text);
		Assert.Equal(7f, PlayerPrefs.values["Distance"]);
	}

	[Fact]
	public void HardCrashesCostHealth()
	{
		ride.Crash(1);
		ride.Crash(5);
		Assert.Equal(1, Handheld.vibrations);
		Assert.Equal("95 %", ride.health.healthText.text);
		Assert.Equal(0.05f, ride.health.healthBar.fillAmount);
		// By the 95 % check, each hard crash costs 5, so the 19 crashes up to here leave 5 and the
		// 20th reaches 0.
		ride.health.healthText = null;
		ride.health.healthBar = null;
		for (int crash = 0; crash < 18; crash++)
			ride.Crash(5);
		Assert.Null(Application.loadedLevel);
		ride.Crash(5);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void HealthPickupsHeal()
	{
		var other = ride.Touch("Untagged");
		var pickup = ride.Touch("Health");
		Assert.True(other.activeSelf);
		Assert.False(pickup.activeSelf);
		Assert.Equal("110 %", ride.health.healthText.text);
		Assert.Equal(10, ride.health._GameTime.levelTimeRemaining);
	}

	[Fact]
	public void RestartIsAPulse()
	{
		ride.PressRestart();
		Assert.True(ride.hub.restartBike);
		// Advancing 0.2 s is expected to let the waiting routine run and clear the flag.
		MonoBehaviour.Advance(.2f);
		Assert.False(ride.hub.restartBike);
	}
}
