/*
 * Drives Program directly: each test loads a scene, feeds input lines to Frame and checks the
 * returned summary or the static state. Load clears objects and keys, but Time.time and
 * Application.quitRequested carry over between tests.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
    static void Frames(string line, int count)
    {
        for (int i = 0; i < count; i++)
        {
            Program.Frame(line);
        }
    }

    [Fact]
    public void MainMenuShowsHowToPlayAndStartsTheGame()
    {
        Program.Load(0);
        Assert.Equal("menu False how-to True", Program.Frame("how2play"));
        Assert.Equal("menu True how-to False", Program.Frame("backbtn"));
        Program.Frame("StartGame");
        // The requested scene loads at the end of the same frame, so the index is already 1.
        Assert.Equal(1, Program.scene);
    }

    [Fact]
    public void PauseMenuPausesShowsHowToPlayContinuesAndQuits()
    {
        Program.Load(1);
        Assert.True(Program.music.GetComponent<AudioSource>().isPlaying);
        Assert.Contains("pause False how-to False cursor Locked hidden", Program.Frame(""));
        Assert.Contains("pause True how-to False cursor None visible", Program.Frame("Escape"));
        Assert.Contains("how-to True", Program.Frame("how2play"));
        Assert.Contains("how-to False", Program.Frame("backbtn"));
        Assert.Contains("pause False how-to False cursor Locked hidden", Program.Frame("continuebtn"));
        Program.Frame("Cikis");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void WalkingMovesAlongTheFacingAtMoveSpeed()
    {
        Program.Load(1);
        Program.Frame("MouseX=45");
        // Facing 90 after MouseX=45 matches lookSensivity 2. W plus D gives forward (1, 0, 0) plus
        // right (0, 0, -1), and the expected position means this sum is scaled to length 1 first:
        // 0.707 × 5 × 0.02 ≈ 0.07.
        Assert.Matches("at 0.07 -0.07 facing 90 .* walking True", Program.Frame("W D"));
        Assert.Contains("walking False", Program.Frame(""));
    }

    [Fact]
    public void MouseTurnsAndPitchesWithinLimitsAndRightButtonAims()
    {
        Program.Load(1);
        Assert.Contains("facing 20 pitch -20 camera cam ", Program.Frame("MouseX=10 MouseY=10"));
        // Pitch moves opposite to MouseY at 2 per unit, so -20 - 200 is held at minXRot -60.
        Assert.Contains("pitch -60 camera cam ", Program.Frame("MouseY=100"));
        // From -60, +200 is held at maxXRot 60, and holding Mouse1 makes cam2 the active camera.
        Assert.Contains("pitch 60 camera cam2 ", Program.Frame("Mouse1 MouseY=-100"));
        Assert.Contains("camera cam ", Program.Frame(""));
    }

    [Fact]
    public void FootstepsPlayWhileWalkingNoFasterThanTheRate()
    {
        Program.Load(1);
        Frames("", 30);
        Assert.Contains("footsteps 0 ", Program.Frame(""));
        // Fifty frames of 0.02 s make one second, which at footStepRate 0.5 gives the two expected
        // steps.
        Frames("W", 50);
        Assert.Contains("footsteps 2 ", Program.Frame(""));
    }

    [Fact]
    public void PressingEFacingAnExhibitWithinReachShowsItsPanel()
    {
        Program.Load(1);
        // Ten frames at moveSpeed 5 walk 1 unit along +z toward exhibit 0 at (0, 3, 6), bringing
        // it within reach; from the starting point it is not.
        Frames("W", 10);
        Assert.Contains("panels [0]", Program.Frame("E"));
    }

    [Fact]
    public void PressingEWithTheExhibitJustOutOfReachShowsNothing()
    {
        Program.Load(1);
        Assert.Contains("panels []", Program.Frame("E"));
    }

    [Fact]
    public void EachExhibitTagShowsItsOwnPanel()
    {
        // exhibit i is tagged i + 1, but the third is tagged 33
        int[] panelOfExhibit = { 0, 1, 2, 3, 19, 18, 17, 16, 15, 14, 13, 12, 11, 10, 9, 8, 4, 5, 6, 7 };
        for (int i = 0; i < panelOfExhibit.Length; i++)
        {
            Program.Load(1);
            // MouseX=9i turns the player to 18i degrees, the bearing of exhibit i.
            Program.Frame($"MouseX={9 * i}");
            Frames("W", 10);
            Assert.Contains($"panels [{panelOfExhibit[i]}]", Program.Frame("E"));
        }
    }
}
