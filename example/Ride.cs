// The example: does the engine's part, building one level and sending the engine's messages.
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Z;

/// <summary>
/// Builds one bike from fresh parts, then drives it by calling its components' methods by name
/// through SendMessage, which reaches only components on that same object.
/// </summary>
public class Ride
{
	GameObject bike = new(), button = new();
	public BikeSelecter selecter;
	public HealthManager health;
	/// <summary>
	/// A field initializer runs before the constructor body, so the hub already exists when the
	/// button is wired to it.
	/// </summary>
	public controlHub hub = Part<controlHub>();

	public Ride(int vehicle)
	{
		// Level name and vehicle are set before any component is added or Start is sent, so Start
		// finds them in place.
		Application.loadedLevelName = "Ride";
		GameManager.Instance.SelectedVehicle = vehicle;
		selecter = bike.AddComponent<BikeSelecter>();
		selecter._differentMaterisl = [new() { name = "Red" }, new() { name = "Blue" }];
		selecter.mainFrame = Renderer(3);
		selecter.pendulum = Renderer(2);
		selecter.fronttyre = Renderer(2);
		selecter.backtyre = Renderer(2);
		health = bike.AddComponent<HealthManager>();
		health.carController = bike.transform;
		health.healthText = Part<Text>();
		health.healthBar = Part<Image>();
		health._text = Part<Text>();
		health._GameTime = Part<GameTime>();
		button.AddComponent<RestartBikeButton>()._controlHud = hub;
		bike.SendMessage("Start");
	}

	/// <summary>
	/// Each part gets its own new GameObject, so messages sent to the bike never reach it.
	/// </summary>
	static T Part<T>() where T : Component, new() => new GameObject().AddComponent<T>();

	static MeshRenderer Renderer(int slots)
	{
		var renderer = Part<MeshRenderer>();
		renderer.materials = new Material[slots];
		return renderer;
	}

	public void DriveTo(float x, float y, float z)
	{
		bike.transform.position = new(x, y, z);
		bike.SendMessage("Update");
	}

	/// <summary>
	/// The velocity lies only along x, so its magnitude equals any non-negative speed: 5 gives 5.
	/// </summary>
	public void Crash(float speed) => bike.SendMessage("OnCollisionEnter", new Collision(new(speed, 0, 0)));

	public GameObject Touch(string tag)
	{
		var thing = new GameObject { tag = tag };
		bike.SendMessage("OnTriggerEnter", thing.AddComponent<Collider>());
		return thing;
	}

	public void PressRestart() => button.SendMessage("OnPointerDown", new PointerEventData());

	public static void Main(string[] args)
	{
		// args[0] is the vehicle index and args[1] the number of speed-5 crashes; a missing or
		// non-numeric argument throws.
		var ride = new Ride(int.Parse(args[0]));
		ride.DriveTo(3, 0, 0);
		ride.DriveTo(3, 4, 0);
		ride.Touch("Health");
		for (int crash = int.Parse(args[1]); crash > 0; crash--)
			ride.Crash(5);
		ride.PressRestart();
		// The flag is read before the clock moves, so the output shows it before and after the 0.2
		// s advance.
		var (pressed, health) = (ride.hub.restartBike, ride.health);
		MonoBehaviour.Advance(.2f);
		Console.WriteLine($"{ride.selecter.mainFrame.materials[2].name} frame, distance {health._text.text}, health {health.healthText.text}, "
			+ $"time {health._GameTime.levelTimeRemaining} s, level {Application.loadedLevel?.ToString() ?? "none"} loaded, restart {pressed} then {ride.hub.restartBike}");
	}
}
