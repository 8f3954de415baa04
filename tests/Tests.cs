/*
 * Tests reset the static saved progress and pending scene, clear stages by loading an unlocker and
 * sending a Player trigger, then check the menu's fields by reflection or click stages by pixel.
 */
using System.Collections;
using UnityEngine;
using Xunit;

// Engine state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Tests
{
    public Tests()
    {
        PlayerPrefs.DeleteAll();
        Application.requestedLevel = null;
    }

    static void Clear(int stages)
    {
        for (int n = 1; n <= stages; n++)
        {
            Program.Load("new lv" + n);
            // Passing false skips the real wait; Run's closing frame loads the menu that the
            // coroutine requested.
            Program.Run(Program.Enter("Player"), false);
        }
    }

    static void AssertStages(int open)
    {
        for (int n = 1; n <= 8; n++)
        {
            bool unlocked = ((SpriteRenderer)Program.Field("level" + n + "Unlocked").GetValue(Program.menu)).enabled;
            bool locked = ((SpriteRenderer)Program.Field("level" + n + "Locked").GetValue(Program.menu)).enabled;
            bool active = ((GameObject)Program.Field("level" + n + "Collider").GetValue(Program.menu)).active;
            // Putting n in both tuples makes a failure name its stage; an open stage shows its
            // unlocked sprite, hides its locked one and has an active collider.
            Assert.Equal((n, n <= open, n > open, n <= open), (n, unlocked, locked, active));
        }
    }

    /// <summary>
    /// This aims at the middle of stage n's pixel box: for n = 2, x = 150 maps to world x = (150 -
    /// 400) * 0.01 = -2.5, the centre of collider 2.
    /// </summary>
    static void ClickStage(int n) { Program.Click(100 * n - 50, 300); }

    [Fact]
    public void ClearingAStageSavesWaitsAndReturnsToTheMenu()
    {
        Program.Load("new lv3");
        IEnumerator coroutine = Program.Enter("Player");

        Assert.True(coroutine.MoveNext());
        Assert.Equal(3, PlayerPrefs.GetInt("SavedLevel3"));
        Assert.Equal(2f, Assert.IsType<WaitForSeconds>(coroutine.Current).seconds);
        // The level request comes only after the wait, on the next MoveNext.
        Assert.Null(Application.requestedLevel);

        Assert.False(coroutine.MoveNext());
        Program.Frame();
        Assert.Equal("menu news", Program.scene);
    }

    [Fact]
    public void AnotherTagSavesAndLoadsNothing()
    {
        Program.Load("new lv1");
        IEnumerator coroutine = Program.Enter("Enemy");
        Assert.False(coroutine.MoveNext());
        Program.Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("SavedLevel1"));
        Assert.Equal("new lv1", Program.scene);
    }

    [Fact]
    public void TheMenuOpensTheStageAfterEachClearedOne()
    {
        Clear(3);
        Assert.Equal("menu news", Program.scene);
        AssertStages(4);
    }

    [Fact]
    public void ClearingStage7OpensStage8()
    {
        Clear(7);
        AssertStages(8);
        ClickStage(8);
        Assert.Equal("new lv8", Program.scene);
    }

    [Fact]
    public void ANewPlayerSeesOnlyStage1Open()
    {
        Program.Load("menu news");
        AssertStages(1);
    }

    [Fact]
    public void ClickingAnOpenStageLoadsIt()
    {
        Clear(1);
        ClickStage(2);
        Assert.Equal("new lv2", Program.scene);
    }

    [Fact]
    public void ClickingALockedStageOrNoStageLoadsNothing()
    {
        Clear(1);
        ClickStage(3);
        // y = 500 maps to world y = 2, above every box, so nothing is hit.
        Program.Click(400, 500);
        Assert.Equal("menu news", Program.scene);
    }
}
