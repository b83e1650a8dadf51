// The start: plays Unity's part. Arguments: [level index] [truck] [button ...]
using System;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

// Both optional arguments are set before any Awake is sent: the first is the level index and the
// second is the truck number, stored under "SelectedHorse". int.Parse throws on text that is not a
// number.
if (args.Length > 0) GlobalScripts.CurrLevelIndex = int.Parse(args[0]);
if (args.Length > 1) PlayerPrefs.SetInt("SelectedHorse", int.Parse(args[1]));

// Builds count objects named name plus index, 10 units apart along x at z 5; for example,
// Make("Start", 10) gives Start0 to Start9 at x 0 to 90.
GameObject[] Make(string name, int count) => Enumerable.Range(0, count)
    .Select(i => new GameObject(name + i) { transform = { position = new Vector3(i * 10, 0, 5) } }).ToArray();

ObjectiveHandler objectives = new GameObject("Objectives").AddComponent<ObjectiveHandler>();
objectives.Enemies = 3;
RCC_Camera rccCamera = new GameObject("RCC Camera").AddComponent<RCC_Camera>();
LevelManger level = new GameObject("LevelManager").AddComponent<LevelManger>();
level.Levels = Make("Level", 10);
level.startpos = Make("Start", 10);
level.cars = Make("Truck", 5);
level.Rcc_Camera = rccCamera.gameObject;
level.textStatment = new GameObject("Statement").AddComponent<Text>();
level.texttarget = new GameObject("Target").AddComponent<Text>();

void Frame(string message)
{
    // Sends one message to the three scripts in a fixed order, with the objective counter first,
    // so its Awake sets ObjectiveHandler.instance before the level manager gets the same message.
    foreach (MonoBehaviour script in new MonoBehaviour[] { objectives, rccCamera, level }) script.gameObject.SendMessage(message);
}

Frame("Awake");
Frame("Start");
Console.WriteLine("Level loaded: " + level.selectedlevel.name);
// selectedcar is null when the truck number matches no truck, such as 7 with five trucks.
Console.WriteLine(level.selectedcar == null ? "No truck spawned" : "Truck spawned: " + level.selectedcar.name + " at " + level.selectedcar.transform.position);
Console.WriteLine("Camera follows: " + (rccCamera.playerCar?.name ?? "nothing"));
Console.WriteLine("Instructions: " + level.textStatment.text);
Frame("Update");
Console.WriteLine("Objectives: " + level.texttarget.text);
// This completes one objective between frames, so the next Update should show one fewer left
// against the same total.
objectives.Enemies--;
Frame("Update");
Console.WriteLine("Objectives: " + level.texttarget.text);

MainMenuEW07 menu = new GameObject("MainMenu").AddComponent<MainMenuEW07>();
menu.gameObject.AddComponent<AudioSource>();
menu.buttonSound = new AudioClip { name = "ButtonClick" };
GameObject[] shown = { menu.dialogexit = new GameObject("dialogexit"), menu.play = new GameObject("play"), menu.feedback = new GameObject("feedback"), menu.exitbt = new GameObject("exitbt") };
menu.ContinueBtn = new GameObject("ContinueBtn");
menu.playerobj1 = new GameObject("playerobj1");
menu.dialogexit.SetActive(false);
menu.gameObject.SendMessage("Awake");
menu.gameObject.SendMessage("Start");
foreach (string button in args.Skip(2))
{
    Console.WriteLine("Press " + button);
    // The button is a method name such as Exit or ButtonNo. Delayed Invoke calls run on another
    // thread, so the loop waits for them to finish before printing what is shown.
    menu.gameObject.SendMessage(button);
    while (menu.IsInvoking()) Thread.Sleep(10);
    Console.WriteLine(string.Join(", ", shown.Select(o => o.name + (o.activeSelf ? " shown" : " hidden"))));
}
