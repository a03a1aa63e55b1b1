/*
 * Loads the scene on an English or Chinese phone, chosen through LANG, and checks what
 * LanguageManager, TranslateObject_enable and guoneishow do with texts, sprites and panels.
 * Private static state is set through reflection and put back, because it outlives a test.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LanguageTests : SceneTest
{
    /// <summary>
    /// Includes inactive labels and keeps child order, so the expected arrays follow the Label
    /// calls in GameScene.
    /// </summary>
    static string[] Texts() => GameObject.Find("Canvas").transform.GetComponentsInChildren<Text>(true).Select(t => t.text).ToArray();

    static void ChinesePhone() => Environment.SetEnvironmentVariable("LANG", "zh_CN.UTF-8");

    [Fact]
    public void OnAChinesePhoneChangeTextTranslatesTextsImagesAndSpriteSwapButtons()
    {
        // LANG must be set before Load, since the stub's activity reads it whenever the language
        // is asked for.
        ChinesePhone();
        Load();
        scene.language.changeText();
        Assert.Equal(new[] { "暂停", "升级", "Score" }, Texts());
        Assert.NotSame(scene.title, scene.image.sprite);
        Assert.Equal("title", scene.image.sprite.name);
        SpriteState state = scene.button.spriteState;
        Assert.All(new[] { state.highlightedSprite, state.pressedSprite, state.disabledSprite },
            s => Assert.Equal("btn_play_160_60", s.name));
        // An image sprite named like a key in ht is replaced by the sprite stored under that key.
        scene.image.sprite = new Sprite { name = "btn_play_160_60" };
        scene.language.changeText();
        Assert.Same(scene.language.ht["btn_play_160_60"], scene.image.sprite);
    }

    [Fact]
    public void InTheChineseConfigurationALanguageWithoutItsOwnTextsGetsTheEnglishOne()
    {
        // changeType is private and static, so it is reached by reflection and set back to 2 in
        // finally to keep later tests unaffected.
        FieldInfo changeType = typeof(LanguageManager).GetField("changeType", BindingFlags.NonPublic | BindingFlags.Static);
        Load();
        changeType.SetValue(null, 1);
        try
        {
            foreach (int code in new[] { 2, 10 })
            {
                scene.language.languagType = code;
                Assert.Equal("PAUSE", LanguageManager.getLanguageText("暂停"));
            }
        }
        finally
        {
            changeType.SetValue(null, 2);
        }
    }

    [Fact]
    public void OnAnEnglishPhoneChangeTextChangesNothing()
    {
        Load();
        scene.language.changeText();
        Assert.Equal(new[] { "PAUSE", "LEVEL UP", "Score" }, Texts());
        Assert.Same(scene.title, scene.image.sprite);
        Assert.Same(scene.play, scene.button.spriteState.pressedSprite);
    }

    [Fact]
    public void ThePhonesLanguageCodesMapToLanguageTypesAndAnyOtherToEnglish()
    {
        Load();
        // Pairs of phone code and expected language type. The last pair, {5, 2}, is a code not
        // listed before, and it gets type 2, the same as code 0.
        int[,] codes = { { 1, 1 }, { 0, 2 }, { 2, 3 }, { 10, 4 }, { 9, 5 }, { 3, 6 }, { 13, 7 }, { 8, 8 }, { 5, 2 } };
        for (int i = 0; i < codes.GetLength(0); i++)
        {
            scene.language.languagType = codes[i, 0];
            Assert.Equal(codes[i, 1], LanguageManager.getLanguageType());
        }
    }

    [Fact]
    public void TranslateObjectEnableTranslatesItsObjectWheneverItIsShown()
    {
        ChinesePhone();
        Load();
        Assert.Equal("狙击手", scene.shopText.text);
        // Text set after loading is translated again once the object is hidden and shown.
        scene.shopText.text = "Rifle";
        scene.shopText.gameObject.SetActive(false);
        scene.shopText.gameObject.SetActive(true);
        Assert.Equal("步枪", scene.shopText.text);
    }

    [Fact]
    public void GuoneishowShowsItsPanelAndLoadingOnlyOnAChinesePhone()
    {
        // hasshow is static, so it is cleared here so that an earlier test cannot decide whether
        // the panel shows.
        typeof(guoneishow).GetField("hasshow", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        ChinesePhone();
        Load();
        Assert.True(scene.guonei.activeSelf);
        Assert.True(scene.guoneiLoading.activeSelf);
        Unload();
        Environment.SetEnvironmentVariable("LANG", "en_US.UTF-8");
        Load();
        Assert.False(scene.guonei.activeSelf);
        Assert.False(scene.guoneiLoading.activeSelf);
    }
}
