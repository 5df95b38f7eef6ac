/*
 * One test a job, through src/ wired as the example wires it; one class, so the tests run in turn.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Time.time and the coroutine list are static and carry over between tests, so every timing below
/// is counted from the test's own start.
/// </summary>
public class GameTests
{
    static T Make<T>() where T : Component, new() => new GameObject(typeof(T).Name).AddComponent<T>();

    static Sound[] Sounds(params string[] names) => Array.ConvertAll(names, n => new Sound { name = n, clip = new AudioClip { name = n } });

    // What the engine prints during this test alone: xunit makes a new instance for each test.
    readonly StringWriter printed = new();
    public GameTests() => Console.SetOut(printed);

    static AudioManager MakeAudio()
    {
        var audio = Make<AudioManager>();
        // "Theme" appears twice with separate clip objects, which lets a test tell the first match
        // from the last.
        audio.musicSounds = Sounds("Theme", "Boss", "Theme");
        audio.sfxSounds = Sounds("Jump", "Coin");
        audio.musicSource = Make<AudioSource>();
        audio.sfxSource = Make<AudioSource>();
        return audio;
    }

    static PlayerMovement MakePlayer() => Make<Rigidbody2D>().gameObject.AddComponent<PlayerMovement>();
    /// <summary>
    /// One tuple compares rotation, gravity and speed in a single assert; Quaternion is a record
    /// struct, so equal Euler angles compare equal.
    /// </summary>
    static (Quaternion, float, float) State(PlayerMovement player) => (player.transform.rotation, player.GetComponent<Rigidbody2D>().gravityScale, player.speed);

    [Fact]
    public void PlayMusicPlaysTheFirstMatchAndIgnoresUnknownNames()
    {
        var audio = MakeAudio();
        audio.PlayMusic("Boss");
        audio.PlayMusic("Theme");
        audio.PlayMusic("Unknown");
        // Same, not Equal: the source must hold the first "Theme" clip, not the third.
        Assert.Same(audio.musicSounds[0].clip, audio.musicSource.clip);
        // "Unknown" matches nothing and must print nothing, so only two lines are expected.
        Assert.Equal("AudioSource plays Boss\nAudioSource plays Theme\n", printed.ToString());
    }

    [Fact]
    public void PlaySfxOverlapsOneShotsOnTheEffectsSource()
    {
        var audio = MakeAudio();
        audio.PlaySFX("Jump");
        audio.PlaySFX("Coin");
        audio.PlaySFX("Unknown");
        Assert.Equal("AudioSource plays one-shot Jump\nAudioSource plays one-shot Coin\n", printed.ToString());
    }

    [Fact]
    public void MenuAndTutorialManagersPlayTheirTrackByName()
    {
        var menu = Make<MenuAudioManager>();
        var tutorial = Make<TutorialAudioManager>();
        menu.musicSounds = tutorial.musicSounds = Sounds("Menu", "Tutorial");
        menu.musicSource = Make<AudioSource>();
        tutorial.musicSource = Make<AudioSource>();
        menu.PlayMenuMusic("Menu");
        tutorial.PlayTutorialMusic("Tutorial");
        menu.PlayMenuMusic("Unknown");
        tutorial.PlayTutorialMusic("Unknown");
        Assert.Equal("Menu", menu.musicSource.clip.name);
        Assert.Equal("AudioSource plays Menu\nAudioSource plays Tutorial\n", printed.ToString());
    }

    [Fact]
    public void MainMenuButtonsLoadScenesAndQuit()
    {
        var menu = Make<MainMenu>();
        menu.startGame();
        Assert.Equal("Level_1", SceneManager.GetActiveScene().name);
        menu.StartScreen();
        Assert.Equal("StartScreen", SceneManager.GetActiveScene().name);
        menu.stopGame();
        // EndsWith skips the two scene-load lines printed earlier in this test.
        Assert.EndsWith("QUIT\nApplication quits\n", printed.ToString());
    }

    [Fact]
    public void FinalLevelCheckLoadsTheNumberedOrTheLastLevel()
    {
        var mover = Make<NextLevelMover>();
        mover.levelNum = 3;
        mover.FinalLevelCheck();
        Assert.Equal("Level_3", SceneManager.GetActiveScene().name);
        mover.finalLevelReached = true;
        mover.FinalLevelCheck();
        // finalLevelReached wins over levelNum, which is still 3.
        Assert.Equal("Last_Level", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void FlippingDoublesSpeedForTwoSecondsAndRightingRestoresAtOnce()
    {
        var player = MakePlayer();
        player.RotatePlayer(true);
        Time.Step(1.5f);
        Assert.Equal((Quaternion.Euler(0f, 0f, -180f), -1f, 10f), State(player));
        Time.Step(0.5f);
        Assert.Equal(5, player.speed);
        player.RotatePlayer(true);
        // Righting right after a second flip restores everything at once, without waiting for a
        // timer.
        player.RotatePlayer(false);
        Assert.Equal((Quaternion.identity, 1f, 5f), State(player));
        Time.Step(1f);
        player.RotatePlayer(true);
        Time.Step(1.5f);
        // Time is now 4.5 s; the flip made at 2 s would end at 4 s, yet the test expects speed
        // still doubled, so righting must keep that earlier timer from ending this flip.
        Assert.Equal(10, player.speed);
    }

    [Fact]
    public void DeathGravityReturnRestoresAfterOneSecondKeepingIsUpsideDown()
    {
        var player = MakePlayer();
        player.RotatePlayer(true);
        player.DeathGravityReturn();
        Time.Step(0.5f);
        // At 0.5 s the player is still flipped; the restore lands at the full second.
        Assert.Equal((Quaternion.Euler(0f, 0f, -180f), -1f, 10f), State(player));
        Time.Step(0.5f);
        Assert.Equal((Quaternion.identity, 1f, 5f), State(player));
        // DeathGravityReturn resets the body and speed but leaves the isUpsideDown flag as it was.
        Assert.True(player.isUpsideDown);
    }

    [Fact]
    public void DoorDestinationIsItsFirstChild()
    {
        var door = Make<Doors>();
        var exit = new GameObject("DoorExit").transform;
        exit.SetParent(door.transform);
        new GameObject("Other").transform.SetParent(door.transform);
        // The second child shows getDestination takes child 0, not the last one added.
        Assert.Same(exit, door.getDestination());
    }

    [Fact]
    public void StopMusicFadesTheManagersMusicLinearlyAndThenStopsIt()
    {
        var audio = MakeAudio();
        audio.PlayMusic("Theme");
        Time.Step(0.5f);
        var controller = Make<GameController>();
        // The manager's music started half a second earlier; StartCoroutine runs stopMusic up to
        // its first yield right away.
        controller.StartCoroutine(controller.stopMusic(2));
        Time.Step(0.5f);
        Time.Step(0.5f);
        // After 1 s of a 2 s fade the volume is 0.5, halfway from 1 to 0, and the track still
        // plays.
        Assert.Equal(0.5f, audio.musicSource.volume);
        Assert.True(audio.musicSource.isPlaying);
        Time.Step(0.5f);
        Time.Step(0.5f);
        // By the fourth half-second frame the full 2 s have passed and the source has been
        // stopped.
        Assert.False(audio.musicSource.isPlaying);
    }
}
