// The host's part that Unity's scene files hold: builds in code the objects of each scene that is
// loaded, with their fields wired as the scene wires them.
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Every GameObject constructor adds the object to SceneManager.objects, so each object a builder
/// here creates joins the scene being loaded. The game's scripts run only later, when
/// EngineLoop.Frame first sees their objects active.
/// </summary>
public static class Scenes
{
    static Scenes()
    {
        // Build runs inside LoadScene, after the old objects and coroutines are dropped and the
        // new scene is made active, so nothing from the previous scene can be found by name.
        SceneManager.sceneLoaded += (scene, mode) => Build(scene.name);
    }

    /// <summary>Loads a scene as the engine does at its start, and runs its first frame.</summary>
    public static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        // The first frame runs Awake and Start of the new scene's active behaviours; with zero
        // seconds, timers and coroutine waits stay as they are.
        EngineLoop.Frame(0);
    }

    /// <summary>A player's click, then the frame in which a scene it loads starts.</summary>
    public static void Click(Button button)
    {
        EngineLoop.Click(button);
        // EngineLoop.Click ignores a hidden or non-interactable button; when a listener loads a
        // scene, that scene's behaviours start only in this frame.
        EngineLoop.Frame(0);
    }

    /// <summary>How many stars a chapter menu's level button shows.</summary>
    public static int Stars(Component levelButton)
    {
        // The object's Button is not a MonoBehaviour, so this finds the level button behaviour,
        // whose class differs by chapter; dynamic reads its star fields by name.
        dynamic button = levelButton.GetComponent<MonoBehaviour>();
        return (button.Star1.activeSelf ? 1 : 0) + (button.Star2.activeSelf ? 1 : 0) + (button.Star3.activeSelf ? 1 : 0);
    }

    /// <summary>The chapter's number in class, tag and scene names: "" for the main chapter, 1 to 4 for A to D.</summary>
    public static string Number(string letter) => letter == "" ? "" : "" + ("ABCD".IndexOf(letter) + 1);

    /// <summary>
    /// The sixth character tells levels apart: "Level1" has a digit there and is the main chapter,
    /// while "LevelC1" has "C", which Number turns into "3". A menu keeps what follows
    /// "LevelsMenu", such as "2".
    /// </summary>
    static void Build(string scene)
    {
        Console.WriteLine("== " + scene);
        if (scene == "StarMenu") StarMenu();
        else if (scene.StartsWith("LevelsMenu")) Menu(scene.Substring("LevelsMenu".Length));
        else Level(Number(char.IsLetter(scene[5]) ? scene.Substring(5, 1) : ""));
    }

    static void StarMenu()
    {
        var stage = new GameObject("Stagemanager").AddComponent<Stagemanager>();
        // The five stage buttons carry the chapter numbers "" and 1 to 4 in their names, which is
        // how Program and the tests find them.
        Clickable("ToScneLevels", stage.ToScneLevels);
        Clickable("ToScneLevels1", stage.ToScneLevels1);
        Clickable("ToScneLevels2", stage.ToScneLevels2);
        Clickable("ToScneLevels3", stage.ToScneLevels3);
        Clickable("ToScneLevels4", stage.ToScneLevels4);
    }

    /// <summary>A chapter menu of five levels, the first unlocked, with its level button prefab.</summary>
    static void Menu(string number)
    {
        // Each chapter has its own menu class, named with its number and looked up in the Game
        // assembly.
        Type menuType = Type.GetType("LevelesManger" + number + ", Game");
        // Instantiate copies tags, so every copy of this prefab carries the chapter's tag.
        var prefab = new GameObject("LevelButton") { tag = "LevelButton" + number };
        prefab.AddComponent<Button>();
        dynamic button = prefab.AddComponent(Type.GetType("LevelButton" + number + ", Game"));
        // Label and stars are children so that Instantiate copies them and points each copy's
        // fields at its own children. Stars start hidden and add nothing to Stars until shown.
        button.LevelText = Child(prefab, "Label", true).AddComponent<Text>();
        button.Star1 = Child(prefab, "Star1", false);
        button.Star2 = Child(prefab, "Star2", false);
        button.Star3 = Child(prefab, "Star3", false);
        // Out of the scene, the prefab is neither found nor run by Frame, so only its copies act
        // as buttons.
        prefab.AsPrefab();

        dynamic menu = new GameObject("LevelesManger").AddComponent(menuType);
        Type levelType = menuType.GetNestedType("Level");
        // The nested Level type is known only at run time, so its list is built by reflection and
        // filled through IList.
        var levels = (IList)Activator.CreateInstance(typeof(System.Collections.Generic.List<>).MakeGenericType(levelType));
        for (int i = 1; i <= 5; i++)
        {
            dynamic level = Activator.CreateInstance(levelType);
            level.LevelText = "" + i;
            // Only level 1 is built unlocked and interactable.
            level.UnLocked = i == 1 ? 1 : 0;
            level.IsInteractable = i == 1;
            levels.Add(level);
        }
        menuType.GetField("LevelList").SetValue(menu, levels);
        // The field name carries the chapter number, for example levelButton2 for chapter B.
        menuType.GetField("levelButton" + number).SetValue(menu, prefab);
        // Program and the tests read the level buttons as this object's children, with level 1 as
        // the first child.
        menu.Specer = new GameObject("Specer").transform;
        if (number == "") menu.LoadedImage = Inactive("LoadedImage");
    }

    static void Level(string number)
    {
        var gameMan = new GameObject("GameMan").AddComponent<GameMan>();
        gameMan.ManyText = Label("ManyText");
        gameMan.DaimondText = Label("DaimondText");
        gameMan.CupaText = Label("CupaText");
        gameMan.ManyText2 = Label("ManyText2");
        gameMan.DaimondText2 = Label("DaimondText2");
        gameMan.CupaText2 = Label("CupaText2");
        gameMan.animpuase = new GameObject("PauseMenu").AddComponent<Animator>();
        gameMan.animWin = new GameObject("WinPanel").AddComponent<Animator>();
        gameMan.star1 = Inactive("star1");
        gameMan.star2 = Inactive("star2");
        gameMan.star3 = Inactive("star3");

        var player = new GameObject("Player") { tag = "Player" };
        player.AddComponent<Collider>();
        var joystick = new GameObject("JoysticUI");
        var finish = new GameObject("Finish");
        finish.AddComponent<Collider>();
        var win = finish.AddComponent<TriggerWin>();
        win.gamman = gameMan;
        win.JoysticUI = joystick;
        win.Player = player;
        win.timer = new GameObject("Timer").AddComponent<Timer>();
        // Timer.Update subtracts each frame's scaled seconds from this. Program driving 60 seconds
        // therefore reaches the finish with about 90 left; the tests set timeLeft just before the
        // finish instead.
        win.timer.timeLeft = 150;
        win.CheckLevles = Inactive("CheckLevels");
        // The chapter's check class sits on a hidden object, so Frame skips it until CheckLevels
        // is shown.
        dynamic check = win.CheckLevles.AddComponent(Type.GetType("ChekLevels" + number + ", Game"));
        check.GamMananger = gameMan.gameObject;
        check.gamm = gameMan;

        var weapons = new GameObject("WeaponsManager").AddComponent<WeaponsManager>();
        weapons.weaponS1 = new GameObject("Weapon1").AddComponent<WeaponBehavior>();
        weapons.weaponS2 = new GameObject("Weapon2").AddComponent<WeaponBehavior>();
        weapons.weaponS3 = new GameObject("Weapon3").AddComponent<WeaponBehavior>();
        weapons.weaponS4 = new GameObject("Weapon4").AddComponent<WeaponBehavior>();
        // The weapon buttons start non-interactable, so clicks are ignored until they are enabled.
        weapons.Add1 = Clickable("Add1", weapons.Add1W, false);
        weapons.Add2 = Clickable("Add2", weapons.Add2W, false);
        weapons.Add3 = Clickable("Add3", weapons.Add3W, false);
        weapons.Add4 = Clickable("Add4", weapons.Add4W, false);
        weapons.Invantory = Inactive("Invantory");
        weapons.SorryPop = Inactive("SorryPop");
        weapons.SkippedPop = Inactive("SkippedPop");
        weapons.textads = Label("textads");
        weapons.Joystik = joystick;
        weapons.minimap = new GameObject("minimap");
        weapons.gameObject.AddComponent<ADSManager>().weaponman = weapons;

        var effects = new GameObject("UIEfect").AddComponent<UIEfect>();
        effects.ParticleMany = Inactive("ParticleMany");
        effects.ParticleDaimond = Inactive("ParticleDaimond");
        effects.ParticleCupa = Inactive("ParticleCupa");
        effects.EfectMany = Inactive("EfectMany");
        effects.EfectDaimond = Inactive("EfectDaimond");
        effects.EfectCupa = Inactive("EfectCupa");
        effects.gamadd = gameMan;
        effects.Collectbutton = Clickable("Collect", effects.StarEfects).gameObject;
        effects.Nexttbutton = Inactive("Next");

        var enemies = new GameObject("EnemiesTrigger").AddComponent<EnymiesFollow>();
        enemies.Enymie1 = Inactive("Enymie1");
        enemies.Enymie2 = Inactive("Enymie2");

        var display = new GameObject("Number");
        display.AddComponent<Text>();
        display.AddComponent<NewBehaviourScript>();
    }

    static Button Clickable(string name, UnityAction onClick, bool interactable = true)
    {
        var button = new GameObject(name).AddComponent<Button>();
        button.interactable = interactable;
        button.onClick.AddListener(onClick);
        return button;
    }

    static Text Label(string name) => new GameObject(name).AddComponent<Text>();

    static GameObject Inactive(string name)
    {
        var inactive = new GameObject(name);
        // Hidden objects stay in the scene's list, but Find cannot see them and Frame runs none of
        // their behaviours, so they are reached only through the fields that hold them.
        inactive.SetActive(false);
        return inactive;
    }

    static GameObject Child(GameObject parent, string name, bool active)
    {
        GameObject child = active ? new GameObject(name) : Inactive(name);
        child.transform.SetParent(parent.transform);
        return child;
    }
}
