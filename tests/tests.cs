/*
 * Each xUnit test loads a scene with Program.Load, steps it with Frame and checks bodies, scores,
 * the requested scene, or the console lines that the stub prints for sounds and labels. The
 * constructor redirects the console into a StringWriter that the assertions search. Run steps
 * frames and returns the ball's body, while Throw sets the ball's position and x speed after one
 * frame and then runs four more. Load clears the static scene state, so each test starts with it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Program;

public class tests
{
    System.IO.StringWriter screen = new();

    public tests() => System.Console.SetOut(screen);

    static Rigidbody2D Run(int frames, float vertical = 0)
    {
        for (int i = 0; i < frames; i++) Frame(vertical);
        return Find<ballMovement>().GetComponent<Rigidbody2D>();
    }

    static Rigidbody2D Throw(float x, float y, float vx)
    {
        // One frame runs first, so that Start runs before the ball is placed.
        var ball = Run(1);
        ball.transform.position = new Vector3(x, y, 0);
        ball.velocity = new Vector2(vx, 0);
        return Run(4);
    }

    [Fact]
    public void Menu()
    {
        Load("menu");
        Frame(0);
        Assert.Contains("play intro music", screen.ToString());
        Find<button>().PressButton();
        Assert.Equal("Game", SceneManager.asked);
    }

    [Fact]
    public void Serve()
    {
        Load("Game");
        var ball = Run(99);
        Assert.Equal(new Vector2(0, 0), ball.velocity);
        Assert.Equal(new Vector3(-100, 0, 0), ball.transform.position);
        // The ball waits through 99 frames and moves on the hundredth, which ends at 2 s of game
        // time.
        Assert.Equal(new Vector2(-400, 0), Run(1).velocity);
    }

    [Fact]
    public void PlayerPaddle()
    {
        Load("Game");
        Run(1, 1);
        // One frame at full axis moves the paddle 400 × 0.02 = 8 units, from -126 to -118.
        Assert.Equal(-118, Find<board1script>().transform.position.y);
        Load("Game", true);
        // The right paddle reads only the second axis, so the -1 on the first axis is ignored.
        Frame(-1, 1);
        Assert.Equal(-118, Find<board2script>().transform.position.y);
    }

    [Fact]
    public void ComputerPaddle()
    {
        Load("Game");
        var board2 = Find<aicontrol>().GetComponent<Rigidbody2D>();
        Run(1);
        Assert.Equal(new Vector2(0, 300), board2.velocity);
        Run(20).transform.position = new Vector3(0, -300, 0);
        Assert.Equal(new Vector2(0, 0), board2.velocity);
        Run(1);
        Assert.Equal(new Vector2(0, -300), board2.velocity);
    }

    [Fact]
    public void Return()
    {
        Load("Game", true);
        var ball = Throw(-530, -100, -400);
        Assert.True(ball.velocity.x > 0 && ball.velocity.y > 0);
        Throw(530, -150, 400);
        Assert.True(ball.velocity.x < 0 && ball.velocity.y < 0);
        // A ball meeting the paddle at its centre height comes back level.
        Assert.Equal(new Vector2(520, 0), Throw(-530, -126, -400).velocity);
        var move = Find<ballMovement>();
        for (int i = 0; i < 20; i++) move.hitcount();
        Assert.Equal(11, move.hitcounter);
    }

    [Fact]
    public void Goal()
    {
        Load("Game", true);
        var ball = Run(170);
        var scr = Find<scorecontroller>();
        Assert.Equal((0, 1), (scr.scoreplayer1, scr.scoreplayer2));
        Assert.Equal(new Vector3(100, 0, 0), ball.transform.position);
        Assert.Equal(new Vector2(400, 0), Run(100).velocity);
        Run(60);
        Assert.Equal((1, 1), (scr.scoreplayer1, scr.scoreplayer2));
        Assert.Equal(new Vector3(-100, 0, 0), ball.transform.position);
    }

    [Fact]
    public void ScoreLabels()
    {
        Load("Game");
        Find<scorecontroller>().score2();
        Frame(0);
        Assert.Contains("player 2 1", screen.ToString());
    }

    [Fact]
    public void GameOver()
    {
        Load("Game");
        var scr = Find<scorecontroller>();
        scr.scoreplayer1 = 4;
        Frame(0);
        // Four points do not end the game; the fifth does, for either player.
        Assert.Null(SceneManager.asked);
        scr.score1();
        Frame(0);
        Assert.Equal("gameover", SceneManager.asked);
        Load("Game");
        Find<scorecontroller>().scoreplayer2 = 5;
        Frame(0);
        Assert.Equal("gameover", SceneManager.asked);
        Load("gameover");
        Frame(0);
        Assert.Contains("play exit music", screen.ToString());
    }

    [Fact]
    public void HitSounds()
    {
        Load("Game", true);
        Throw(-530, -100, -400);
        Assert.Contains("play board sound", screen.ToString());
        Throw(590, 0, 400);
        Assert.Contains("play wall sound", screen.ToString());
    }
}
