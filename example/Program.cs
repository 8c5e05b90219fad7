// The start: plays the host's part through one chapter, from the stage select to its level 1 and
// back to its menu, and prints what the player sees.
// dotnet run --project example -- <seconds driven before the finish> [chapter A, B, C or D]
using System;
using UnityEngine;
using UnityEngine.UI;

string number = Scenes.Number(args.Length > 1 ? args[1] : "");

Scenes.Load("StarMenu");
Scenes.Click(GameObject.Find("ToScneLevels" + number).GetComponent<Button>());
ShowMenu();
Scenes.Click(GameObject.Find("Specer").transform.GetChild(0).GetComponent<Button>());
for (int frame = 0; frame < float.Parse(args[0]) * 10; frame++) EngineLoop.Frame(0.1f);

var win = GameObject.Find("Finish").GetComponent<TriggerWin>();
EngineLoop.TriggerEnter(win.gameObject, win.Player.GetComponent<Collider>());
EngineLoop.Frame(0.1f);
GameMan gameMan = win.gamman;
Console.WriteLine($"coins {gameMan.ManyText.text}, cups {gameMan.CupaText.text}, diamonds {gameMan.DaimondText.text}, win panel {(gameMan.animWin.GetBool("Win") ? "up" : "down")}");
typeof(GameMan).GetMethod("ToScneLevels" + number).Invoke(gameMan, null);
EngineLoop.Frame(0);
ShowMenu();

static void ShowMenu()
{
    Transform specer = GameObject.Find("Specer").transform;
    for (int i = 0; i < specer.childCount; i++)
    {
        dynamic level = specer.GetChild(i).GetComponent<MonoBehaviour>();
        int stars = Scenes.Stars(specer.GetChild(i));
        bool clickable = specer.GetChild(i).GetComponent<Button>().interactable;
        Console.WriteLine($"level {level.LevelText.text}: {(clickable ? "clickable" : "locked")}, {stars} stars");
    }
}
