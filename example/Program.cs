// The start: plays Unity's part for the game's scripts. It loads the scene and runs its first frame, then reads
// standard input: each line is one frame, and each word on it a tap on one of the scene's buttons.
// `guonei` as an argument gives the domestic (China) build; LANG=zh_CN.UTF-8 gives a Chinese phone.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        // The command-line argument list decides the domestic build flag before anything else is
        // created.
        GameScene scene = new GameScene(args.Contains("guonei"));
        // Each button word maps to the object whose visibility allows the tap, and to the action
        // the tap runs.
        var buttons = new Dictionary<string, (GameObject shown, Action tap)>
        {
            ["remove-ads"] = (scene.adbtn, scene.pay.clickbtn_noad),
            ["pay-tip"] = (scene.adbtn, scene.pay.click_showpay),
            ["close-tip"] = (scene.noadtip, scene.pay.click_colsepaytip),
            ["noads"] = (scene.noads.gameObject, scene.noads.Pay),
            ["more"] = (scene.more.gameObject, scene.more.clickMore),
            ["privacy"] = (scene.privacy.gameObject, scene.privacy.clickMore),
            ["translate"] = (scene.language.gameObject, scene.language.changeText),
        };
        // Adds level1 to level30. For example, the word "level7" sends the message "level7" to the
        // levels object.
        for (int n = 1; n <= 30; n++)
        {
            // This is declared inside the loop, so each lambda captures its own name rather than
            // the last one.
            string level = "level" + n;
            buttons[level] = (scene.levels.gameObject, () => scene.levels.gameObject.SendMessage(level, null));
        }

        // The first frame runs before any input, so the first status shows the freshly loaded
        // scene.
        MonoBehaviour.RunFrame();
        Status(scene);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Empty entries are dropped, so repeated spaces cause no "unknown button" lines. An
            // empty line still advances one frame.
            foreach (string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            {
                if (!buttons.TryGetValue(word, out var button))
                {
                    Console.WriteLine("unknown button: " + word);
                }
                else if (!button.shown.activeInHierarchy)
                {
                    Console.WriteLine("not shown: " + word);
                }
                else
                {
                    button.tap();
                }
            }
            // All taps on a line land within the same frame, before it runs.
            MonoBehaviour.RunFrame();
            Status(scene);
        }
    }

    static void Status(GameScene scene)
    {
        GameObject[] objects = { scene.adbtn, scene.noadtip, scene.menu, scene.guonei, scene.guoneiLoading,
            scene.noads.gameObject, scene.otherNoad.gameObject, scene.more.gameObject, scene.privacy.gameObject, scene.loadingPanel };
        // Passing true also collects texts under inactive objects.
        var texts = GameObject.Find("Canvas").transform.GetComponentsInChildren<UnityEngine.UI.Text>(true).Select(t => t.text);
        var state = scene.button.spriteState;
        // Any sprite other than the title sprite is reported as chinese.
        Console.WriteLine("shown: " + string.Join(" ", objects.Where(o => o.activeInHierarchy).Select(o => o.name))
            + " | texts: " + string.Join(", ", texts)
            + " | image: " + scene.image.sprite.name + (scene.image.sprite == scene.title ? " (english)" : " (chinese)")
            + " | button: " + string.Join("/", new[] { state.highlightedSprite, state.pressedSprite, state.disabledSprite }.Select(s => s.name)));
    }
}
