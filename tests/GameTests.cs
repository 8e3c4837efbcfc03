using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one scene for the whole process, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test loads the level that the start builds, then plays it with keys and contacts.</summary>
public class GameTests
{
	readonly StringWriter console = new StringWriter();
	readonly GameObject louis, nav;
	readonly MovementBasic movement;
	readonly Animator face;
	readonly Controller controller;
	readonly Rigidbody body;

	/// <summary>
	/// Level.Build clears the shared scene and input first, and the single frame runs Awake, Main
	/// and Start for every behaviour before any test touches them.
	/// </summary>
	public GameTests()
	{
		Console.SetOut(console);
		UnityEngine.Random.InitState(1);
		Level.Build();
		Level.Play(1 / 60f);
		louis = GameObject.Find("Louis");
		nav = GameObject.Find("Nav");
		movement = louis.GetComponent<MovementBasic>();
		face = louis.GetComponent<Animator>();
		controller = nav.GetComponent<Controller>();
		body = nav.GetComponent<Rigidbody>();
	}

	static void Touch(string name, Component other) => GameObject.Find(name).SendMessage("OnTriggerEnter", other);

	/// <summary>
	/// Waits up to 180 frames (3 s) while Point reads 4, then fails unless the gem shows a Point
	/// from 0 to 3.
	/// </summary>
	static Animator Appear(string gem)
	{
		Animator animator = GameObject.Find(gem).GetComponent<Animator>();
		for (int frame = 0; frame < 180 && animator.GetInteger("Point") == 4; frame++)
			Level.Play(1 / 60f);
		Assert.InRange(animator.GetInteger("Point"), 0, 3);
		return animator;
	}

	[Fact]
	public void HeldKeysMoveNavUntilItTouchesSomething()
	{
		// These values can only come from Screen.SetResolution, so a script must have called it
		// during the load frame.
		Assert.Equal((1280, 720, true), (Screen.width, Screen.height, Screen.fullScreen));
		Level.Hold("s", 1);
		// 60 frames at -5 per second move Nav 5 units down z.
		Assert.Equal(new Vector3(0, 0, -5), body.velocity);
		Assert.Equal(-5, nav.transform.position.z, 3);
		Assert.Equal(new Vector3(.8f, 1.6f, .3f), nav.GetComponent<BoxCollider>().size);
		Input.SetKey("d", true);
		Level.Play(1 / 60f);
		Assert.Equal(new Vector3(5, 0, 0), body.velocity);
		Assert.Equal(new Vector3(.5f, 1.6f, .8f), nav.GetComponent<BoxCollider>().size);
		// The hand-sent collision zeroes velocity, and the asserts below show it stays zero while
		// d is held and after it is released.
		nav.SendMessage("OnCollisionEnter", new Collision());
		Assert.Equal(Vector3.zero, body.velocity);
		Level.Play(1 / 60f);
		nav.SendMessage("OnCollisionStay", new Collision());
		Assert.Equal(Vector3.zero, body.velocity);
		Input.SetKey("d", false);
		Level.Play(1 / 60f);
		Assert.Equal(Vector3.zero, body.velocity);
	}

	[Fact]
	public void HeldKeysTurnLouisAndScoreTheCurrentPlayer()
	{
		movement.cp = 2;
		// Each key is held 60 frames, so 240 frames in all; at .005 a frame that gives 1.2 for the
		// current player.
		foreach ((string key, int direction) in new[] { (";", 0), ("p", 2), ("l", 1), ("'", 3) })
		{
			Level.Hold(key, 1);
			Assert.Equal(direction, face.GetInteger("direction"));
		}
		// A frame with no key held sets direction 4.
		Level.Play(1 / 60f);
		Assert.Equal(4, face.GetInteger("direction"));
		Assert.Equal(240 * .005f, movement.score2, 3);
		Assert.Equal(0, movement.score0);
	}

	[Fact]
	public void WithTheKeyboardOffHeldKeysNeitherMoveNorScore()
	{
		// With the keyboard off, a full second of w leaves velocity, position and score unchanged.
		movement.keyboardEnabled = false;
		Level.Hold("w", 1);
		Assert.Equal(Vector3.zero, body.velocity);
		Assert.Equal(Vector3.zero, nav.transform.position);
		Assert.Equal(0, movement.score0);
	}

	[Fact]
	public void TheFlameTrapKillsLouisAndHandsControlToTheNextPlayer()
	{
		// Nav starts away from the origin so the later check shows the trap moving it to (0, 5.5,
		// 0).
		nav.transform.position = new Vector3(3, 0, 3);
		Touch("Flame trap", louis.GetComponent<BoxCollider>());
		Assert.Equal(1, movement.cp);
		Assert.False(movement.keyboardEnabled);
		Assert.True(face.GetBool("Dusted"));
		Assert.Contains("sound death_1 from Louis", console.ToString());
		// 66 frames clear Dusted; 2.5 s more bring both to (0, 5.5, 0); the keyboard is still off
		// at 5.3 s and back on by 5.6 s.
		Level.Play(1.1f);
		Assert.False(face.GetBool("Dusted"));
		Level.Play(2.5f);
		Assert.Equal(new Vector3(0, 5.5f, 0), nav.transform.position);
		Assert.Equal(new Vector3(0, 5.5f, 0), louis.transform.position);
		Level.Play(1.7f);
		Assert.False(movement.keyboardEnabled);
		Level.Play(.3f);
		Assert.True(movement.keyboardEnabled);
	}

	[Fact]
	public void AfterTheLastPlayerControlGoesBackToTheFirst()
	{
		// From player 3 the trap wraps the turn back to player 0.
		movement.cp = 3;
		Touch("Flame trap", louis.GetComponent<BoxCollider>());
		Assert.Equal(0, movement.cp);
	}

	[Fact]
	public void TheFlameTrapBurnsFlickersAndGoesOut()
	{
		GameObject flame = GameObject.Find("Flame");
		Light glow = GameObject.Find("Glow").GetComponent<Light>();
		Assert.False(flame.activeSelf);
		Assert.Equal(0, glow.intensity);
		Touch("Flame trap", louis.GetComponent<BoxCollider>());
		Assert.True(flame.activeSelf);
		Assert.Equal((1.5f, 8.5f), (glow.intensity, glow.range));
		// .05 s rounds to 3 frames, after which the range has dropped from 8.5 to 7.5.
		Level.Play(.05f);
		Assert.Equal(7.5f, glow.range);
		// At 2.95 s the flame still burns; by 3.15 s it is hidden and the glow is off.
		Level.Play(2.9f);
		Assert.True(flame.activeSelf);
		Level.Play(.2f);
		Assert.False(flame.activeSelf);
		Assert.Equal(0, glow.intensity);
	}

	[Fact]
	public void OnlyAPlayerTakesTheCoin()
	{
		// A new object keeps the default tag "Untagged", and the coin stays.
		Touch("Coin", new GameObject("Rock").AddComponent<BoxCollider>());
		Assert.NotNull(GameObject.Find("Coin"));
		Touch("Coin", nav.GetComponent<BoxCollider>());
		Assert.Null(GameObject.Find("Coin"));
		Assert.Equal(10, movement.score0);
		Assert.Contains("sound Coin_Sound at", console.ToString());
	}

	[Fact]
	public void TheIdolIsTakenOnceItsSpriteGoesAndOnlyItOpensTheDoor()
	{
		// Touching the door before the idol is taken leaves idolslot false.
		Touch("Door trigger", nav.GetComponent<BoxCollider>());
		Animator door = GameObject.Find("DOOR").GetComponent<Animator>();
		Assert.False(door.GetBool("idolslot"));
		Touch("Idol", nav.GetComponent<BoxCollider>());
		Assert.True(controller.idol);
		Assert.Equal(100, movement.score0);
		Assert.Null(GameObject.Find("Idol").GetComponent<SpriteRenderer>());
		// Once the idol's sprite is gone, a second touch adds no score.
		Touch("Idol", nav.GetComponent<BoxCollider>());
		Assert.Equal(100, movement.score0);
		Touch("Door trigger", nav.GetComponent<BoxCollider>());
		Assert.True(door.GetBool("idolslot"));
	}

	/// <summary>
	/// Keys are listed in Point order 0 to 3, and the current player is one under whom the gem
	/// shows.
	/// </summary>
	[Theory]
	[InlineData("Blue gem", 1, "s a w d")]
	[InlineData("Red gem", 0, "h g y j")]
	[InlineData("Green gem", 0, "; l p '")]
	[InlineData("Pink gem", 0, "down left up right")]
	public void EachGemAppearsNearNavAndIsSmashedByItsOwnPlayersKeys(string name, int current, string keys)
	{
		movement.cp = current;
		HashSet<int> smashed = new HashSet<int>();
		// Up to 40 rounds, one frame apart, until all four Point values have been seen and
		// answered.
		for (int round = 0; round < 40 && smashed.Count < 4; round++, Level.Play(1 / 60f))
		{
			Animator gem = Appear(name);
			Assert.InRange(gem.transform.position.x, -10, 10);
			Assert.Equal(1, gem.transform.position.y);
			Assert.InRange(gem.transform.position.z, -5, 15);
			smashed.Add(gem.GetInteger("Point"));
			Level.Hold(keys.Split(' ')[gem.GetInteger("Point")], 1 / 60f);
			Assert.True(gem.GetBool("Pressed"));
			Assert.False(gem.GetBool("Missed"));
		}
		Assert.Equal(4, smashed.Count);
		Assert.Contains("sound gem_smash from " + name, console.ToString());
	}

	[Fact]
	public void AGemIsMissedOnAWrongKeyOrNoKey()
	{
		Animator red = Appear("Red gem");
		// (Point + 1) % 4 picks the next key, always a wrong one; Point 3 gives index 0, "h".
		Level.Hold("h g y j".Split(' ')[(red.GetInteger("Point") + 1) % 4], 1 / 60f);
		Assert.True(red.GetBool("Missed"));
		Assert.False(red.GetBool("Pressed"));
		Level.Play(1 / 60f);
		Appear("Red gem");
		// Counts the frames until the unanswered gem reads Missed; 350 to 352 frames is about 5.8
		// s.
		int polls = 0;
		for (; polls < 400 && !red.GetBool("Missed"); polls++)
			Level.Play(1 / 60f);
		Assert.InRange(polls, 350, 352);
	}

	[Fact]
	public void AGemStaysHiddenWhileItsOwnPlayerIsCurrent()
	{
		// 3 s is 180 frames, the same wait Appear allows.
		Level.Play(3);
		Assert.Equal(4, GameObject.Find("Blue gem").GetComponent<Animator>().GetInteger("Point"));
	}

	[Fact]
	public void OneDebuffInTenInvertsTheControlsForFiveSeconds()
	{
		MasterScript master = GameObject.Find("MasterScript").GetComponent<MasterScript>();
		UnityEngine.Random.InitState(0); // the first roll is 7: no debuff
		master.isDebuff();
		Assert.Equal(1, controller.inv);
		UnityEngine.Random.InitState(18); // the first roll is 1: debuff
		master.isDebuff();
		// With the controls inverted, s drives Nav up z at +5 instead of -5.
		Level.Hold("s", 1);
		Assert.Equal(new Vector3(0, 0, 5), body.velocity);
		// 4.9 s after the debuff it is still active; by 5.1 s inv is back to 1.
		Level.Play(3.9f);
		Assert.Equal(-1, controller.inv);
		Level.Play(.2f);
		Assert.Equal(1, controller.inv);
	}

	[Fact]
	public void TheScoreLineShowsEachWholeScore()
	{
		(movement.score0, movement.score1, movement.score2, movement.score3) = (12.9f, 1, 2.5f, 3);
		Level.Play(1 / 60f);
		// 12.9 shows as 12, so the score is cut to its whole part, and "Pink:3" has no space in
		// the label itself.
		Assert.Equal("Blue: 12 Green: 1 Red: 2 Pink:3", Assert.Single(GUI.drawn));
	}

	[Fact]
	public void TheLightsFlickerBetweenTheirTwoRanges()
	{
		Light torch = GameObject.Find("Torch").GetComponent<Light>(), lamp = GameObject.Find("Lamp").GetComponent<Light>();
		// The check runs before each frame: even frames read (6, 16), odd frames (5.5, 15.5).
		for (int frame = 0; frame < 4; frame++, Level.Play(1 / 60f))
			Assert.Equal(frame % 2 == 0 ? (6f, 16f) : (5.5f, 15.5f), (torch.range, lamp.range));
	}
}
