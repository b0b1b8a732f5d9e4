/*
 * Runs the Host scene frame by frame through Step and checks both the printed frame line and the
 * objects behind it, one fact per behaviour. Each fact gets a new JobTests instance, whose
 * constructor wipes PlayerPrefs and builds a fresh Host, so Start always sees unsaved values. Step
 * clears the touch, key, load and quit records each frame, but PlayerPrefs keeps its values across
 * frames and across tests.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each job of shared/JOBS.md through the host program's scene and frame step, then the rules they rest on.</summary>
public class JobTests
{
    readonly Host host;

    public JobTests()
    {
        // Saved values live in a static dictionary, so without this clear a previous test's lvl or
        // score would leak in; once cleared, GetInt returns 0 for both.
        PlayerPrefs.DeleteAll();
        host = new Host();
    }

    /// <summary>Where button K lies on the screen, as the host lays it out.</summary>
    static string At(int k) => (40 + 60 * ((k - 1) % 5)) + " " + (370 - 60 * ((k - 1) / 5));

    [Fact]
    public void DisplaySetupIs320By480Fullscreen()
    {
        Assert.Equal((320, 480, true), (Screen.width, Screen.height, Screen.fullScreen));
        Assert.Contains("320x480 fullscreen", host.Step(""));
    }

    [Fact]
    public void ScoreDisplayShowsTheSavedScoreAndZeroWhenNeverSaved()
    {
        Assert.Contains("score 0,", host.Step(""));
        Assert.Contains("score 120,", host.Step("score 120"));
        Assert.Equal("120", host.scoreText.text);
    }

    [Fact]
    public void CountdownBarShrinksEachFrameAndHoldsWhileMatched()
    {
        // The bar starts 181.6 wide and each unmatched frame takes 0.1 off, so even the first
        // frame shows 181.5; match on restores full width and holds it.
        Assert.Contains("bar 181.5,", host.Step(""));
        Assert.Contains("bar 181.4,", host.Step(""));
        Assert.Contains("bar 181.6,", host.Step("match on"));
        Assert.Contains("bar 181.6,", host.Step(""));
        Assert.Contains("bar 181.5,", host.Step("match off"));
    }

    [Fact]
    public void UnlockedLevelsFollowTheSavedLvl()
    {
        host.Step("lvl 3");
        // At lvl 3, button K is bright while 3 >= K-1, so buttons 1 to 4; buttons[4] is button 5.
        Assert.Equal(new[] { 1, 2, 3, 4 }, host.Bright());
        Assert.Equal(0.2f, host.buttons[4].color.a);
    }

    [Fact]
    public void TapOnABrightButtonStartsItsLevel()
    {
        host.Step("lvl 3");
        // At(4) is column 3, row 0: its centre 220 370 lies inside the rectangle x 190..250, y
        // 340..400.
        Assert.EndsWith("load level 4", host.Step("tap " + At(4)));
        Assert.DoesNotContain("load", host.Step("tap " + At(6)));
    }

    [Fact]
    public void BackQuits()
    {
        Assert.DoesNotContain("quit", host.Step(""));
        Assert.EndsWith(", quit", host.Step("back"));
        Assert.True(Application.quitAsked);
    }

    [Fact]
    public void ButtonKIsBrightExactlyWhenLvlIsAtLeastKMinus1()
    {
        host.Step("");
        Assert.Equal(new[] { 1 }, host.Bright());
        host.Step("lvl 23");
        Assert.Equal(Enumerable.Range(1, 24), host.Bright());
        host.Step("lvl 24");
        Assert.Equal(Enumerable.Range(1, 25), host.Bright());
        host.Step("lvl 99");
        Assert.Equal(Enumerable.Range(1, 25), host.Bright());
    }

    [Fact]
    public void ButtonOneIsLeftAsTheSceneHasItAndLoadsAtAnyProgress()
    {
        // Dimming button 1 by hand survives the frame, yet a tap on it still loads level 1.
        host.buttons[0].color = new Color(1, 1, 1, 0.2f);
        host.Step("lvl 24");
        Assert.Equal(0.2f, host.buttons[0].color.a);
        host.Step("tap " + At(1));
        Assert.Equal(new[] { 1 }, Application.levelsAsked);
    }

    [Fact]
    public void TapsOnDimButtonsOrNoButtonOrHeldTouchesLoadNothing()
    {
        // A tap is judged against the alphas of the frame before: button 4 is still dim here.
        host.Step("lvl 3 tap " + At(4));
        Assert.Empty(Application.levelsAsked);
        // The points 5 5 and 315 475 lie outside the grid, which spans x 10..310 and y 100..400;
        // button 5 is dim at lvl 3.
        host.Step("tap " + At(5) + " tap 5 5 tap 315 475");
        Assert.Empty(Application.levelsAsked);
        host.Step("hold " + At(1) + " hold " + At(4));
        Assert.Empty(Application.levelsAsked);
    }

    [Fact]
    public void EachTouchThatBeginsInAFrameCounts()
    {
        host.Step("lvl 2");
        // lvl 2 brightens buttons 1 to 3; the held touch is Stationary and ignored, and the two
        // taps load in input order.
        host.Step("tap " + At(3) + " hold " + At(2) + " tap " + At(1));
        Assert.Equal(new[] { 3, 1 }, Application.levelsAsked);
    }

    [Fact]
    public void BarStopsOnceNotAboveZeroAndRefillsWhileMatched()
    {
        // 0.05 minus one frame's 0.1 leaves the width below zero, and the next frame leaves it
        // there.
        host.bar.pixelInset = new Rect(10, 440, 0.05f, 20);
        host.Step("");
        float below = host.bar.pixelInset.width;
        Assert.True(below < 0);
        host.Step("");
        Assert.Equal(below, host.bar.pixelInset.width);
        host.Step("match on");
        Assert.Equal(181.6f, host.bar.pixelInset.width);
    }
}
