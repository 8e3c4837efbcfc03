// The start: builds the level, then plays it at 60 frames a second with held keys, delivering contacts
// as the physics engine would, and prints what the game's own code changed after each step.
using System;
using UnityEngine;

// A fixed seed makes every Random.Range draw repeat, so each run prints the same output.
UnityEngine.Random.InitState(8);
Level.Build();
// One frame runs Awake, Main and Start on every behaviour Build added, so the screen line shows
// whatever those calls set.
Level.Play(1 / 60f);
GameObject louis = GameObject.Find("Louis"), nav = GameObject.Find("Nav");
MovementBasic movement = louis.GetComponent<MovementBasic>();
Animator face = louis.GetComponent<Animator>();
Controller controller = nav.GetComponent<Controller>();
Console.WriteLine($"loaded: screen {Screen.width}x{Screen.height}, full screen {Screen.fullScreen}");

// This is the local Hold below, which also prints the state after the key is released.
Hold("s", 1);
Hold("d", .5f);
nav.SendMessage("OnCollisionEnter", new Collision());
Console.WriteLine($"Nav hits a wall: velocity {nav.GetComponent<Rigidbody>().velocity}");

GameObject.Find("Coin").SendMessage("OnTriggerEnter", nav.GetComponent<BoxCollider>());
// GUI.drawn is cleared before OnGUI each frame, so one frame is needed to show the label after the
// coin is taken.
Level.Play(1 / 60f);
Console.WriteLine($"Nav takes the coin: coin still there {GameObject.Find("Coin") != null}; {GUI.drawn[0]}");

// Player 1 answers the red gem with its own keys, in the gem's order down, left, up, right.
Animator red = GameObject.Find("Red gem").GetComponent<Animator>();
// Indexed by the gem's Point from 0 to 3; Point 4 means the gem is not showing.
string[] redKeys = { "h", "g", "y", "j" };
int answered = 0;
// Answers until inv leaves 1, with at most 100 answers, so a run with no debuff still ends.
while (controller.inv == 1 && answered < 100)
{
	// Waits frame by frame, with no limit, for the gem to show a Point.
	while (red.GetInteger("Point") == 4)
		Level.Play(1 / 60f);
	string key = redKeys[red.GetInteger("Point")];
	if (answered == 0)
		Console.WriteLine($"red gem at {red.transform.position} near Nav at {nav.transform.position}, Point {red.GetInteger("Point")}");
	// Calls Level.Hold directly, so each press lasts one frame and prints nothing.
	Level.Hold(key, 1 / 60f);
	// The post-increment prints only after the first answer.
	if (answered++ == 0)
		Console.WriteLine($"player 1 presses {key}: Pressed {red.GetBool("Pressed")}, Missed {red.GetBool("Missed")}");
}
Console.WriteLine($"debuff after {answered} smashed gems: inv {controller.inv}");
// s is held while the debuff is active, so the printed velocity shows its effect.
Hold("s", .5f);
Level.Play(5);
Console.WriteLine($"5 s later: inv {controller.inv}");

GameObject.Find("Idol").SendMessage("OnTriggerEnter", nav.GetComponent<BoxCollider>());
Level.Play(1 / 60f);
Console.WriteLine($"Nav takes the idol: holds it {controller.idol}, sprite left {GameObject.Find("Idol").GetComponent<SpriteRenderer>() != null}; {GUI.drawn[0]}");
// Taking the idol first lets the door trigger set idolslot.
GameObject.Find("Door trigger").SendMessage("OnTriggerEnter", nav.GetComponent<BoxCollider>());
Console.WriteLine($"Nav at the door: idolslot {GameObject.Find("DOOR").GetComponent<Animator>().GetBool("idolslot")}");

GameObject flame = GameObject.Find("Flame");
Light glow = GameObject.Find("Glow").GetComponent<Light>();
// The trap is touched with Louis's collider, not Nav's.
GameObject.Find("Flame trap").SendMessage("OnTriggerEnter", louis.GetComponent<BoxCollider>());
// The three later checks fall at 1, 3.5 and 5.5 s after the trap, as 60, 150 and 120 frames.
Trap("Louis walks into the flame trap");
Level.Play(1);
Trap("1 s later");
Level.Play(2.5f);
Trap("3.5 s later");
Level.Play(2);
Trap("5.5 s later");
Hold("y", .5f);

Light torch = GameObject.Find("Torch").GetComponent<Light>(), lamp = GameObject.Find("Lamp").GetComponent<Light>();
// Level.Play sits in the increment, so each line prints before its frame and the first shows the
// ranges before any frame.
for (int frame = 0; frame < 3; frame++, Level.Play(1 / 60f))
	Console.WriteLine($"lights: Flicker range {torch.range}, Flicker1 range {lamp.range}");

void Hold(string key, float seconds)
{
	Level.Hold(key, seconds);
	Console.WriteLine($"player {movement.cp} holds {key} for {seconds} s: Nav velocity {nav.GetComponent<Rigidbody>().velocity} at {nav.transform.position}, box {nav.GetComponent<BoxCollider>().size}; Louis direction {face.GetInteger("direction")}, scores {movement.score0:0.00} {movement.score1:0.00} {movement.score2:0.00} {movement.score3:0.00}");
}

void Trap(string when) => Console.WriteLine($"{when}: flame shown {flame.activeSelf}, glow {glow.intensity} range {glow.range}; player {movement.cp}, keyboard {movement.keyboardEnabled}, Dusted {face.GetBool("Dusted")}; Nav at {nav.transform.position}, Louis at {louis.transform.position}");
