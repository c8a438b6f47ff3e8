// The start: builds the scene that the Unity editor would hold, and plays it from typed commands.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Set by Load and read by Step and Screen; each Load call replaces both, so a second Load
    /// starts a fresh game.
    /// </summary>
    public static GameHelper Game;
    public static UpgradeButton[] Buttons;

    public static void Main()
    {
        Load();
        System.Console.WriteLine(Screen());
        // Reads until ReadLine returns null at the end of input, printing the screen after each
        // command.
        for (string command; (command = System.Console.ReadLine()) != null; )
        {
            System.Console.WriteLine(Step(command));
        }
    }

    /// <summary>
    /// Makes a new GameObject at (x, 0, 0) with one T component; the object joins the frame loop
    /// only if it is passed to PlayerLoop.Load or copied by Instantiate.
    /// </summary>
    static T New<T>(float x = 0f) where T : Component, new()
    {
        GameObject gameObject = new GameObject();
        gameObject.transform.position = new Vector3(x, 0f, 0f);
        return gameObject.AddComponent<T>();
    }

    static GameObject Enemy(bool isBoss)
    {
        EnemyHelper enemy = New<EnemyHelper>();
        enemy.isBoss = isBoss;
        enemy.gameObject.AddComponent<Animator>();
        return enemy.gameObject;
    }

    static UpgradeButton Button(bool isMinion, bool isMinionUpgrade)
    {
        UpgradeButton button = New<UpgradeButton>();
        // The UI parts are bare components with no GameObject of their own, so only their fields
        // are used.
        button.DamageTextUI = new Text();
        button.GoldTextUI = new Text();
        button.Icon = new Image();
        button.imageSprite = new Sprite();
        button.isMinion = isMinion;
        button.isMinionUpgrade = isMinionUpgrade;
        return button;
    }

    // Loads the scene and lets its first frames run.
    public static void Load()
    {
        Game = New<GameHelper>();
        Game.EnemyHealthSlider = new Slider();
        Game.GoldText = new Text();
        Game.DamageText = new Text();
        Game.StagesText = new Text();
        Game.DiamondText = new Text();
        Game.spawnPoint = new GameObject().transform;
        Game.spawnPoint.position = new Vector3(2f, 0f, 0f);
        Game.GoldPrefab = new GameObject();
        Game.DiamondPrefab = new GameObject();
        Game.EnemyPrefabs = new GameObject[] { Enemy(false), Enemy(true) };

        PlayerHelper player = New<PlayerHelper>(-2f);
        // Maps the trigger "Hit" to the SplashAttack message, so SetTrigger("Hit") on this
        // Animator calls SplashAttack on the player's components at once.
        player.gameObject.AddComponent<Animator>().clipEvents["Hit"] = "SplashAttack";
        player.SpawnSplashPoint = player.transform;
        player.SplashBallPrefab = New<SplashBallHelper>().gameObject;

        MinionHelper minion = New<MinionHelper>();
        minion.MinionSplashBall = New<MinionSplashBall>().gameObject;
        // Button 0 has neither flag, button 1 is the minion button and button 2 the minion
        // upgrade; only button 1 gets the minion prefab.
        Buttons = new UpgradeButton[] { Button(false, false), Button(true, false), Button(false, true) };
        Buttons[1].MinionPrefab = minion.gameObject;

        // Only these five objects enter the scene; the enemies, splash balls, minion and spawn
        // point made above stay out of the loop and serve only as templates or positions.
        PlayerLoop.Load(Game.gameObject, player.gameObject, Buttons[0].gameObject, Buttons[1].gameObject, Buttons[2].gameObject);
        // 0.1 seconds at 0.02 seconds per frame is 5 frames, the first of which calls Start on
        // each behaviour.
        PlayerLoop.Run(0.1f);
    }

    // Does one typed command and returns the screen after it.
    public static string Step(string command)
    {
        string[] words = command.Split(' ');
        if (command == "tap")
        {
            Object.FindObjectOfType<EnemyHelper>().gameObject.SendMessage("OnMouseDown");
            PlayerLoop.Run(1f);
        }
        else if (words[0] == "click" && words.Length == 2 && int.TryParse(words[1], out int number) && Buttons.ElementAtOrDefault(number))
        {
            // The number must parse and name a live button: ElementAtOrDefault gives null past the
            // end, and a null or destroyed button tests false, so "click 7" falls through to the
            // help text.
            Buttons[number].OnClick();
            PlayerLoop.Run(1f);
        }
        else if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], out float seconds))
        {
            // Runs round(S / 0.02) frames, so "wait 2" is 100 frames and a value under 0.01 runs
            // none.
            PlayerLoop.Run(seconds);
        }
        else
        {
            return "commands: tap, click N (button N), wait S (S seconds)";
        }
        return Screen();
    }

    public static string Screen()
    {
        string screen = string.Format("gold {0}  damage {1}  diamonds {2}  {3}  enemy {4}/{5}", Game.GoldText.text, Game.DamageText.text,
            Game.DiamondText.text, Game.StagesText.text, Game.EnemyHealthSlider.value, Game.EnemyHealthSlider.maxValue);
        for (int number = 0; number < Buttons.Length; number++)
        {
            // A destroyed button tests false and is left off the screen.
            if (Buttons[number])
            {
                screen += string.Format("\n  button {0}: {1} {2}", number, Buttons[number].DamageTextUI.text, Buttons[number].GoldTextUI.text);
            }
        }
        return screen;
    }
}
