/*
 * Checks that a level button shows loading, loads its scene and asks for an interstitial, and that
 * more-games and privacy depend on isGuoNei. Each check reads the calls written to standard
 * output.
 */
using Xunit;

public class LevelAndLinkTests : SceneTest
{
    [Fact]
    public void ALevelShowsLoadingLoadsItsSceneAndAsksForAnInterstitial()
    {
        Load();
        scene.levels.level7();
        Assert.True(scene.loadingPanel.activeSelf);
        // level7 loads build index 8.
        Assert.Contains("LoadScene(8)", Output);
        Assert.Contains(".showInsert()", Output);
    }

    [Fact]
    public void MoreGamesAndPrivacyAreHiddenOutsideTheDomesticBuild()
    {
        Load();
        Assert.False(scene.more.gameObject.activeSelf);
        Assert.False(scene.privacy.gameObject.activeSelf);
    }

    [Fact]
    public void MoreGamesAndPrivacyAskThePhoneInTheDomesticBuild()
    {
        Load(isGuoNei: true);
        scene.more.clickMore();
        scene.privacy.clickMore();
        Assert.True(scene.more.gameObject.activeSelf);
        Assert.Contains(".more()", Output);
        Assert.Contains(".yizc()", Output);
    }
}
