// Does the editor's part: builds the level from the game's scripts, as a scene holds it, and runs its
// frames. Components that a script reads in Main or Start are added before it.
using System;
using UnityEngine;

public static class Level
{
	public static void Build()
	{
		Scene.Clear();
		GameObject louis = new GameObject("Louis") { tag = "Player" };
		louis.AddComponent<Animator>();
		louis.AddComponent<SpriteRenderer>();
		louis.AddComponent<AudioSource>();
		louis.AddComponent<BoxCollider>();
		louis.AddComponent<MovementBasic>();

		GameObject nav = new GameObject("Nav") { tag = "Player" };
		nav.AddComponent<Rigidbody>();
		nav.AddComponent<BoxCollider>();
		nav.AddComponent<Controller>();

		new GameObject("MasterScript").AddComponent<MasterScript>();
		new GameObject("DOOR").AddComponent<Animator>().gameObject.AddComponent<Opener>();
		new GameObject("Door trigger").AddComponent<OPEN>();
		new GameObject("Idol").AddComponent<SpriteRenderer>().gameObject.AddComponent<pickup>();
		new GameObject("Coin").AddComponent<CoinPickup>();

		FlameTrap trap = new GameObject("Flame trap").AddComponent<FlameTrap>();
		trap.flame = new GameObject("Flame");
		trap.glow = new GameObject("Glow").AddComponent<Light>();
		new GameObject("Torch").AddComponent<Light>().gameObject.AddComponent<Flicker>();
		new GameObject("Lamp").AddComponent<Light>().gameObject.AddComponent<Flicker1>();

		Gem<GemBehaviour>("Blue gem");
		Gem<GemBehaviourRed>("Red gem");
		Gem<GemBehaviourGreen>("Green gem");
		Gem<GemBehaviourPink>("Pink gem");
		new GameObject("Score").AddComponent<endgametrigger>();
	}

	static void Gem<T>(string name) where T : MonoBehaviour, new()
	{
		GameObject gem = new GameObject(name);
		gem.AddComponent<Animator>();
		gem.AddComponent<AudioSource>();
		gem.AddComponent<T>();
	}

	/// <summary>Holds a key while the game runs for the given time, then lets it go.</summary>
	public static void Hold(string key, float seconds)
	{
		Input.SetKey(key, true);
		Play(seconds);
		Input.SetKey(key, false);
	}

	/// <summary>Runs the game at 60 frames a second.</summary>
	public static void Play(float seconds)
	{
		for (int frame = 0; frame < Math.Round(seconds * 60); frame++)
			Scene.Frame(1 / 60f);
	}
}
