// Plays Unity's part in loading the game's scene: builds the objects that it holds, sets the fields that the
// inspector sets, then wakes them together (Awake, OnEnable), as a scene load does.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GameScene
{
    /// <summary>
    /// Every object made without a parent, in the order made. The constructor wakes them in this
    /// order at its end, and SceneTest.Unload destroys them.
    /// </summary>
    public readonly List<GameObject> roots = new List<GameObject>();
    /// <summary>
    /// These sprites are kept as fields so the tests can check whether the language code leaves
    /// these same instances in place or puts others in their stead.
    /// </summary>
    public readonly Sprite title = new Sprite { name = "title", textureRect = new Rect(0, 0, 256, 64) };
    public readonly Sprite play = new Sprite { name = "btn_play", textureRect = new Rect(0, 0, 160, 60) };
    public readonly GameObject adbtn, noadtip, menu, guonei, guoneiLoading, loadingPanel;
    public readonly LanguageManager language;
    public readonly PayManager pay;
    public readonly Text shopText;
    public readonly Image image;
    public readonly Button button;
    public readonly noads_pay noads;
    public readonly bingOtherNoadBtn otherNoad;
    public readonly MoreScript more;
    public readonly YszcScripte privacy;
    public readonly level_selection levels;

    public GameScene(bool isGuoNei)
    {
        // ADManager's root is made first, so its Awake runs before any other script's. Its fields
        // are set while the root is still inactive, so they are already in place when it wakes.
        ADManager ad = Make("ADManager").AddComponent<ADManager>();
        ad.isGuoNei = isGuoNei;
        ad.calssl = "com.game.unity.AndroidBridge";
        language = Make("LanguageManager").AddComponent<LanguageManager>();
        language.font = new Font { name = "chinese" };

        GameObject payManager = Make("PayManager");
        GameObject canvas2 = Make("Canvas2", payManager);
        Make("PayTest", canvas2, false);
        pay = payManager.AddComponent<PayManager>();
        // Each chained assignment gives PayManager and the scene the same inactive child, so the
        // tests can read what PayManager shows or hides.
        pay.adbtn = adbtn = Make("RemoveAdButton", canvas2, false);
        pay.noadtip = noadtip = Make("NoAdTip", canvas2, false);

        GameObject canvas = Make("Canvas");
        Label("PAUSE", canvas);
        Label("LEVEL UP", canvas);
        Label("Score", canvas);
        image = Make("Title", canvas).AddComponent<Image>();
        image.sprite = title;
        button = Make("Play", canvas).AddComponent<Button>();
        button.gameObject.AddComponent<Image>().sprite = play;
        button.transition = Selectable.Transition.SpriteSwap;
        button.spriteState = new SpriteState { highlightedSprite = play, pressedSprite = play, disabledSprite = play };

        GameObject shop = Make("ShopItem");
        shopText = shop.AddComponent<Text>();
        shopText.text = "Sniper";
        // The Text is added before TranslateObject_enable, and LanguageManager's root was made
        // earlier. So when this root wakes, both the text and the language manager exist before
        // the translator's Awake and OnEnable run.
        shop.AddComponent<TranslateObject_enable>();

        guonei = Make("GuoneiPanel");
        guoneiLoading = Make("GuoneiLoading", guonei, false);
        guonei.AddComponent<guoneishow>().loading = guoneiLoading;

        menu = Make("Menu");
        menu.AddComponent<BindPayBtnActive>();
        noads = Make("NoadsPay").AddComponent<noads_pay>();
        otherNoad = Make("OtherNoadBtn").AddComponent<bingOtherNoadBtn>();
        more = Make("More").AddComponent<MoreScript>();
        privacy = Make("Privacy").AddComponent<YszcScripte>();
        levels = Make("LevelSelect").AddComponent<level_selection>();
        levels.LoadingPanel = loadingPanel = Make("LoadingPanel", levels.gameObject, false);

        // Roots wake in creation order. For each root, Awake and then OnEnable run on its
        // behaviours, then on its active children depth first; children made inactive stay asleep.
        // Start waits for the first MonoBehaviour.RunFrame.
        foreach (GameObject root in roots)
        {
            root.SetActive(true);
        }
    }

    // A root waits, inactive, until the whole scene is built.
    GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        GameObject go = new GameObject(name);
        // `active && parent` is false for every root, while a child takes `active`. For example,
        // Make("PayTest", canvas2, false) is still off after its root wakes.
        go.SetActive(active && parent);
        if (parent)
        {
            go.transform.SetParent(parent.transform);
        }
        else
        {
            roots.Add(go);
        }
        return go;
    }

    /// <summary>
    /// The object is named after its text, so Label("PAUSE", canvas) makes an object called PAUSE
    /// whose Text reads PAUSE.
    /// </summary>
    Text Label(string text, GameObject parent)
    {
        Text label = Make(text, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }
}
