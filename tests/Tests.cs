using System;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LevelMangerTests
{
    readonly GameObject[] starts = Make("Start", 10);
    readonly RCC_Camera rccCamera = new GameObject("Camera").AddComponent<RCC_Camera>();

    /// <summary>
    /// Each object gets a distinct pose, with position (i, 0, i) and rotation (0, i, 0, 1), so
    /// comparing poses shows which start the truck was placed at.
    /// </summary>
    static GameObject[] Make(string name, int count) => Enumerable.Range(0, count)
        .Select(i => new GameObject(name + i) { transform = { position = new Vector3(i, 0, i), rotation = new Quaternion(0, i, 0, 1) } }).ToArray();

    /// <summary>
    /// Builds a level manager for level index 14 and sends it only Awake. A null truck removes the
    /// stored choice, so PlayerPrefs.GetInt falls back to 0. The shared camera shows which car the
    /// manager handed it.
    /// </summary>
    LevelManger Awake(int? truck)
    {
        GlobalScripts.CurrLevelIndex = 14;
        if (truck == null) PlayerPrefs.DeleteKey("SelectedHorse"); else PlayerPrefs.SetInt("SelectedHorse", truck.Value);
        LevelManger level = new GameObject("Level").AddComponent<LevelManger>();
        level.Levels = Make("Level", 10);
        level.startpos = starts;
        level.cars = Make("Truck", 5);
        level.Rcc_Camera = rccCamera.gameObject;
        level.textStatment = level.gameObject.AddComponent<Text>();
        level.gameObject.SendMessage("Awake");
        return level;
    }

    [Fact]
    public void SetupLoadsTheLevelAndItsTruckFollowedByTheCamera()
    {
        LevelManger level = Awake(2);
        // With index 14, the fifth level and the fifth start (index 4) are expected, and truck 2
        // is expected as Truck2, cloned onto that start.
        Assert.Equal("Level4(Clone)", level.selectedlevel.name);
        Assert.Equal("Truck2(Clone)", level.selectedcar.name);
        Assert.Equal(starts[4].transform.position, level.selectedcar.transform.position);
        Assert.Equal(starts[4].transform.rotation, level.selectedcar.transform.rotation);
        Assert.Same(level.selectedcar, rccCamera.playerCar);

        // No stored choice reads as 0 and gives Truck0; 7 is past the five trucks and leaves no
        // car.
        Assert.Equal("Truck0(Clone)", Awake(null).selectedcar.name);
        Assert.Null(Awake(7).selectedcar);
    }

    [Fact]
    public void StartShowsTheParkingNote()
    {
        LevelManger level = Awake(0);
        level.gameObject.SendMessage("Start");
        Assert.Contains("Don't crash the Truck!", level.textStatment.text);
    }

    [Fact]
    public void UpdateCountsObjectivesLeftAgainstTheFirstFramesTotal()
    {
        ObjectiveHandler objectives = new GameObject("Objectives").AddComponent<ObjectiveHandler>();
        objectives.Enemies = 3;
        // Awake sets the static ObjectiveHandler.instance to this handler, the one whose count
        // changes below, before the level's first Update.
        objectives.gameObject.SendMessage("Awake");
        LevelManger level = Awake(0);
        // The helper sets no target text, so the statement Text is reused for it.
        level.texttarget = level.textStatment;
        level.gameObject.SendMessage("Update");
        Assert.Equal("3 / 3", level.texttarget.text);
        objectives.Enemies--;
        level.gameObject.SendMessage("Update");
        // The total stays at the 3 seen on the first Update, while the count left drops to 2.
        Assert.Equal("2 / 3", level.texttarget.text);
    }
}

public class MainMenuEW07Tests
{
    readonly StringWriter log = new StringWriter();
    readonly MainMenuEW07 menu = new GameObject("Menu").AddComponent<MainMenuEW07>();
    readonly GameObject[] shown;

    public MainMenuEW07Tests()
    {
        Console.SetOut(log);
        menu.gameObject.AddComponent<AudioSource>();
        menu.buttonSound = new AudioClip { name = "Click" };
        shown = new[] { menu.dialogexit = new GameObject("dialogexit"), menu.play = new GameObject("play"), menu.feedback = new GameObject("feedback"), menu.exitbt = new GameObject("exitbt") };
    }

    string Log => log.ToString();

    bool[] Shown => shown.Select(o => o.activeSelf).ToArray();

    [Fact]
    public void AwakeRestoresNormalSpeed()
    {
        Time.timeScale = 0;
        menu.gameObject.SendMessage("Awake");
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void PlayLoadsGunSelectionAfterTheDelay()
    {
        Application.loadedLevelName = null;
        menu.Play();
        // Nothing is loaded right after the call, so the scene name is polled every 10 ms for up
        // to five seconds.
        Assert.Null(Application.loadedLevelName);
        DateTime deadline = DateTime.Now.AddSeconds(5);
        while (Application.loadedLevelName == null && DateTime.Now < deadline) Thread.Sleep(10);
        Assert.Equal("Gun Selection", Application.loadedLevelName);
    }

    [Fact]
    public void ContinueLoadsTheNextSceneWithTheButtonSound()
    {
        Application.loadedLevel = 3;
        menu.Continue();
        Assert.Equal(4, Application.loadedLevel);
        Assert.Contains("plays Click", Log);
    }

    [Fact]
    public void StoreLinksOpenTheGamesAndThePublishersPages()
    {
        menu.FeedBack();
        Assert.Contains("id=" + Application.identifier, Log);
        menu.moreapps();
        Assert.Contains("pub:" + Application.companyName, Log);
    }

    [Fact]
    public void ExitShowsTheDialogAndAsksForTheExitAd()
    {
        menu.dialogexit.SetActive(false);
        menu.Exit();
        // The order is dialogexit, play, feedback, exitbt, so only the dialog is left shown.
        Assert.Equal(new[] { true, false, false, false }, Shown);
        Assert.Contains("EXIT ad", Log);
    }

    [Fact]
    public void ButtonYesQuits()
    {
        menu.ButtonYes();
        Assert.Contains("Application quit", Log);
    }

    [Fact]
    public void ButtonNoHidesTheDialogAndRestoresTheMenu()
    {
        foreach (GameObject button in shown.Skip(1)) button.SetActive(false);
        menu.ButtonNo();
        Assert.Equal(new[] { false, true, true, true }, Shown);
        Assert.Contains("banner loaded", Log);
        Assert.Contains("big banner hidden", Log);
    }
}
