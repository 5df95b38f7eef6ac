/*
 * Does the engine's part for the scripts of src/: creates and wires their components as a scene
 * would, presses the menu buttons, plays sounds, flips the player and steps frames.
 */
using System;
using UnityEngine;

// Each Sound's clip carries the Sound's own name, so the stub AudioSource's printout shows which
// entry a lookup chose.
static Sound[] Sounds(params string[] names) => Array.ConvertAll(names, n => new Sound { name = n, clip = new AudioClip { name = n } });

var audio = new GameObject("AudioManager").AddComponent<AudioManager>();
audio.musicSounds = Sounds("Theme", "Boss");
audio.sfxSounds = Sounds("Jump", "Coin");
audio.musicSource = new GameObject("Music").AddComponent<AudioSource>();
audio.sfxSource = new GameObject("SFX").AddComponent<AudioSource>();
audio.PlayMusic("Theme");
audio.PlaySFX("Jump");
audio.PlaySFX("Coin");
// No Sound is named "Unknown"; the tests expect this call to print nothing.
audio.PlayMusic("Unknown");

var menuAudio = new GameObject("MenuAudioManager").AddComponent<MenuAudioManager>();
menuAudio.musicSounds = Sounds("Menu");
menuAudio.musicSource = new GameObject("MenuMusic").AddComponent<AudioSource>();
menuAudio.PlayMenuMusic("Menu");
var tutorialAudio = new GameObject("TutorialAudioManager").AddComponent<TutorialAudioManager>();
tutorialAudio.musicSounds = Sounds("Tutorial");
tutorialAudio.musicSource = new GameObject("TutorialMusic").AddComponent<AudioSource>();
tutorialAudio.PlayTutorialMusic("Tutorial");

var menu = new GameObject("MainMenu").AddComponent<MainMenu>();
menu.startGame();
menu.StartScreen();
menu.stopGame();
var mover = new GameObject("LevelExit").AddComponent<NextLevelMover>();
mover.levelNum = 2;
// With levelNum 2 this loads Level_2; once finalLevelReached is set, the next call loads
// Last_Level instead.
mover.FinalLevelCheck();
mover.finalLevelReached = true;
mover.FinalLevelCheck();

var door = new GameObject("Door").AddComponent<Doors>();
new GameObject("DoorExit").transform.SetParent(door.transform);
// The destination is the door's first child, so DoorExit must be parented before this call.
Console.WriteLine("Door leads to " + door.getDestination().gameObject.name);

var playerObject = new GameObject("Player");
var body = playerObject.AddComponent<Rigidbody2D>();
var player = playerObject.AddComponent<PlayerMovement>();
// The stub Quaternion keeps Euler angles, so rotation z reads -180 while flipped and 0 when
// righted.
void Report(string step) => Console.WriteLine($"{step}: rotation z {player.transform.rotation.z}, gravity {body.gravityScale}, speed {player.speed}, upside down {player.isUpsideDown}");
player.RotatePlayer(true);
Report("Flipped");
Time.Step(1);
Report("1 s later");
Time.Step(1);
// A flip doubles speed from 5 to 10 for 2 s, so the 2 s report shows 5 again.
Report("2 s later");
player.RotatePlayer(false);
Report("Righted");
player.RotatePlayer(true);
player.DeathGravityReturn();
Time.Step(1);
// One second after DeathGravityReturn, rotation, gravity and speed are back to normal while
// isUpsideDown stays true.
Report("1 s after a death while flipped");

// The fade starts in a frame of 0.5 s and goes on in frames of 0.5 s.
audio.PlayMusic("Boss");
Time.Step(0.5f);
var controller = new GameObject("GameController").AddComponent<GameController>();
// StartCoroutine runs stopMusic to its first yield at once; each later frame resumes it, and after
// four half-second frames the music is stopped.
controller.StartCoroutine(controller.stopMusic(2));
for (int frame = 1; frame <= 4; frame++)
{
    Time.Step(0.5f);
    Console.WriteLine($"Fade at {frame * 0.5f} s: volume {audio.musicSource.volume}, playing {audio.musicSource.isPlaying}");
}
