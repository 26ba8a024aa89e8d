/*
 * Facts for the menu scene's character page and its snapping panel scroller, driven by Play's
 * scripted commands. Named returns the first shown object with a given name, or null when none is
 * shown.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The character page of the menu scene.
/// </summary>
public class MenuTests : Play
{
    static GameObject Named(string name)
    {
        return Shown().FirstOrDefault(go => go.name == name);
    }

    [Fact]
    public void CharacterPageSelectsBuysWithGoldAndReturnsToTheMenu()
    {
        // The game starts with 150 gold, which both PlayerPrefs and the Gold label show.
        screen = Game.Start(null, 150);
        Assert.Equal(150, PlayerPrefs.GetInt("Gold"));
        Assert.Contains("Gold: x 150\n", screen);
        Run("click CharBall2");
        Assert.Equal(1, PlayerPrefs.GetInt("SelectedObject"));
        // Only the selected character's Animator is enabled.
        Assert.True(Named("CharBall2").GetComponent<Animator>().enabled);
        Assert.False(Named("CharBall1").GetComponent<Animator>().enabled);
        Run("click CharSpace");
        // With 150 gold, choosing the space character replaces the page with an insufficient-coins
        // notice and offers no Buy button.
        Assert.Null(Named("Characters"));
        Assert.Contains("NoCoins: INSUFFICIENT COINS\n", screen);
        Assert.DoesNotContain("Buy:", screen);
        Run("click Back", "click CharPlatinum");
        Assert.Contains("Buy: BUY 100\n", screen);
        // Buying the platinum ball costs 100, which leaves 50 gold; choosing it again then selects
        // it as character 2.
        Run("click Buy");
        Assert.Equal(50, PlayerPrefs.GetInt("Gold"));
        Assert.Contains("Purchased: PURCHASED\n", screen);
        Run("click Back", "click CharPlatinum");
        Assert.Contains("Gold: x 50\n", screen);
        Assert.Equal(2, PlayerPrefs.GetInt("SelectedObject"));
        Assert.True(Named("CharPlatinum").GetComponent<Animator>().enabled);
        GameObject page = Named("Characters");
        Run("click MainMenu");
        // The page is checked with the overloaded ==, so after leaving for the main menu, the
        // destroyed object compares equal to null.
        Assert.True(page == null);
        Assert.Equal("MenuScene", Engine.sceneName);
        Assert.Contains("Gold: x 150\n", screen);
    }

    [Fact]
    public void ContentSnapsToTheNearestPanelAndScalesIt()
    {
        var content = (RectTransform)Named("Content").transform;
        SnapScroll scroll = content.GetComponent<SnapScroll>();
        GameObject[] panels = Enumerable.Range(0, 6).Select(i => Named("Panel" + i + "(Clone)")).ToArray();
        Run("drag Content -1400", "wait 3");
        Assert.Equal(1, scroll.selectedPanId);
        // Panels sit 1680 apart, so panel 5 is at -8400. A drag of -1400 from 0 ends nearer panel
        // 1, at -1680, than panel 0.
        Assert.Equal(-1680f, content.anchoredPosition.x, 1.0);
        Run("drag Content -6500", "wait 3");
        Assert.Equal(5, scroll.selectedPanId);
        Assert.Equal(-8400f, content.anchoredPosition.x, 1.0);
        // A drag of 500 from -8400 stops at -7900, which is still nearer panel 5. The selected
        // panel is scaled to 1 and the others to 0.5.
        Run("drag Content 500", "wait 3");
        Assert.Equal(5, scroll.selectedPanId);
        Assert.Equal(-8400f, content.anchoredPosition.x, 1.0);
        Assert.Equal(1f, panels[5].transform.localScale.x, 0.02);
        Assert.All(panels.Take(5), panel => Assert.Equal(0.5f, panel.transform.localScale.x, 0.02));
    }
}
