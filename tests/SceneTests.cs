/*
 * Runs the built example as a child process, feeding it one input line per frame and checking the
 * state line it prints after each frame. One test instead drives texteffect in this process
 * through reflection. The tests cover zoom by touch, GUI scaling to the screen size, the
 * progress-bar animation and its reset, and the virtual button's log lines.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class SceneTests
{
    /// <summary>Runs the example as the README starts it, one input line a frame, and returns what it printed.</summary>
    static string[] Run(params string[] lines)
    {
        // Expects Example.dll beside the test assembly and starts it through dotnet with both
        // standard streams redirected.
        ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Example.dll")) { RedirectStandardInput = true, RedirectStandardOutput = true };
        using Process example = Process.Start(start);
        example.StandardInput.Write(string.Join("\n", lines) + "\n");
        // Closing input makes the example's ReadLine return null, which ends its frame loop, so
        // the process exits and ReadToEnd returns.
        example.StandardInput.Close();
        string output = example.StandardOutput.ReadToEnd();
        example.WaitForExit();
        // Log lines from Debug.Log land among the frame lines, so callers index the output with
        // that in mind.
        return output.Split('\n', StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>
    /// Takes the first space-separated word of the form key=value and returns the value; First
    /// throws if no word matches.
    /// </summary>
    static string Value(string line, string key) =>
        line.Split(' ').First(word => word.StartsWith(key + "=")).Substring(key.Length + 1);

    [Fact]
    public void TouchOnAZoomButtonScalesTheTableOnTheNextFrame()
    {
        // Each blank line is a frame with no touch, because the example clears Input.touches at
        // the start of every frame. Touches at (50,50) and (150,50) land on Zoom_In and Zoom_Out,
        // and (500,500) lands on neither.
        string[] frames = Run("touch 50 50", "", "touch 150 50", "", "touch 500 500", "", "touch 50 50", "");
        Assert.Equal(new[] { "1", "1.5", "1.5", "1.005", "1.005", "1.005", "1.005", "1.5075" },
            frames.Select(line => Value(line, "table")));
    }

    [Fact]
    public void GuiMatrixScalesToTheScreen()
    {
        // The expected 2 and 1.5 are 2560/1280 and 1092/728, the ratios to the size the example
        // sets before Start.
        Assert.Equal("2x1.5", Value(Run("screen 2560 1092")[0], "gui"));
    }

    [Fact]
    public void BarsGrowFor46FramesAndReplayAfterInitialize()
    {
        // Frame 0 runs initAnimations, frames 1 to 46 are blank, frame 47 runs initialize and
        // frame 48 runs initAnimations again, so frame indexes match input line indexes.
        string[] frames = Run(new[] { "initAnimations" }.Concat(Enumerable.Repeat("", 46)).Concat(new[] { "initialize", "initAnimations" }).ToArray());
        Assert.Equal("table=1 states=1 villages=12000 label=1VILLAGES bar=0.006/-0.3967 gui=1x1", frames[0]);
        Assert.Equal("500000", Value(frames[41], "villages"));
        Assert.Equal("table=1 states=46 villages=500000 label=46VILLAGES bar=0.276/-0.2482 gui=1x1", frames[45]);
        Assert.Equal(frames[45], frames[46]);
        Assert.Equal("table=1 states=0 villages=0 label=46VILLAGES bar=0/-0.4 gui=1x1", frames[47]);
        Assert.Equal(frames[0], frames[48]);
    }

    [Fact]
    public void VirtualButtonLogsPressAndRelease()
    {
        string[] output = Run("press", "release");
        // output[1] is the frame line printed after the press.
        Assert.Equal("Button Down", output[0]);
        Assert.Equal("Button released!", output[2]);
    }

    [Fact]
    public void ZoomWithoutATableIgnoresTouches()
    {
        // No object tagged Table exists in this process, and the test has no Assert: it passes if
        // Start and both Updates throw nothing.
        texteffect zoom = new GameObject("ZoomControl").AddComponent<texteffect>();
        zoom.Zoom_In = zoom.Zoom_Out = new GameObject("Zoom").AddComponent<GUITexture>();
        zoom.Zoom_In.pixelInset = new Rect(0, 0, 100, 100);
        Input.touches = new[] { new Touch { position = new Vector2(50, 50) } };
        foreach (string method in new[] { "Start", "Update", "Update" })
            typeof(texteffect).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(zoom, null);
    }
}
