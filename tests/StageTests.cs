/*
 * Runs one stage start-up and checks what it leaves behind. A persistent menu is built and map3 is
 * loaded. Then a second menu copy and a stage object carrying SceneSetting, InformationSetter,
 * Map0MenuBottun and StageEdit are activated, and frames are stepped. The test expects the
 * player's position and scene to be saved and only the later menu copy to be destroyed. It also
 * expects player input to stay off for about thirty frames and two rows of sixteen boxes to be
 * laid out.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StageTests : GameTest
{
    [Fact]
    public void AStageSavesItsStartHoldsInputAndFollowsItsSettings()
    {
        var (menu, panels) = TitleTests.Menu();
        Activate(menu);
        Load("map3");
        // The first menu has to survive the load of map3 before the stage objects start.
        Assert.False(menu == null);
        panels["menuButton"].SetActive(false);
        // This menu copy is built after the load and is the one the test expects to be destroyed,
        // so only the first menu remains.
        var secondMenu = TitleTests.Menu().menu;
        var player = Player();
        player.transform.position = new Vector3(2, 3, 0);
        var stage = Make("SceneSetting");
        Add<SceneSetting>(stage, ("kuma", new GameObject("kuma")));
        Add<InformationSetter>(stage, ("hasEndRoll", false));
        stage.AddComponent<Map0MenuBottun>();
        var box = new GameObject("box");
        box.SetActive(false);
        var floors = new GameObject("yukas");
        var ceilings = new GameObject("tenjyous");
        Add<StageEdit>(stage, ("boxObjPrefab", box), ("yukasObj", floors), ("tenjyousObj", ceilings));
        Activate(player, secondMenu, stage);
        Host.Step();

        Assert.Equal(new Vector3(2, 3, 0), SaveChecker.savePosition);
        Assert.Equal("map3", SaveChecker.saveScene);
        Assert.True(secondMenu == null);
        Assert.False(menu == null);
        Assert.False(GameInformation.hasEndRoll);
        Assert.True(panels["menuButton"].activeSelf);
        var input = player.GetComponent<PlayerMoveNew>();
        Assert.False(input.enabled);
        // One frame has already run. After 28 more (29 in all) input is still off, and by frame 31
        // it is back on.
        Host.Step(28);
        Assert.False(input.enabled);
        Host.Step(2);
        Assert.True(input.enabled);

        var floorBoxes = floors.transform.Cast<Transform>().ToList();
        var ceilingBoxes = ceilings.transform.Cast<Transform>().ToList();
        // Enumerable.Range(-8, 16) gives x from -8 to 7, sixteen boxes per row, compared in child
        // order: the floors row at y 0 and the ceilings row at y 9.
        Assert.Equal(Enumerable.Range(-8, 16).Select(x => new Vector3(x, 0, 0)), floorBoxes.Select(t => t.position));
        Assert.All(floorBoxes, t => Assert.Equal("Yuka", t.tag));
        Assert.Equal(Enumerable.Range(-8, 16).Select(x => new Vector3(x, 9, 0)), ceilingBoxes.Select(t => t.position));
        Assert.All(ceilingBoxes, t => Assert.True(t.gameObject.activeInHierarchy));
    }
}
