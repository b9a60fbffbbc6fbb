// Plays the game as the example does: its scene, its frame pump and the player's typed lines, each test with its own save folder.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable
{
	/// <summary>
	/// Each test has its own folder, deleted in Dispose, so no save carries over into the next
	/// test.
	/// </summary>
	protected readonly string save = Path.Combine(Path.GetTempPath(), "stairs-test-" + Guid.NewGuid().ToString("N"));
	protected Scene scene;
	readonly StringWriter _output = new StringWriter();
	readonly TextWriter _console = Console.Out;

	protected Play()
	{
		// Output reads what the game prints, such as the [device] and [tnk] lines. The old writer
		// is put back in Dispose.
		Console.SetOut(_output);
		// The ad plugin instance lives across tests, so its publish state and points are reset
		// before the first boot.
		TnkAd.Plugin.Instance.publishState = 0;
		TnkAd.Plugin.Instance.point = 0;
		UnityEngine.Advertisements.Advertisement.ready = false;
		Boot();
	}

	// Starts the game on this test's save, as the example does.
	protected void Boot(bool ios = false)
	{
		Program.Start(save, ios);
		scene = Scene.Build();
		Runtime.Seconds(0.1f);
	}

	protected void Do(params string[] lines)
	{
		foreach (string line in lines) Assert.True(Program.Play(scene, line), line);
	}

	protected static string Label(string name) { return GameObject.Find(name).GetComponent<UILabel>().text; }
	protected static UISprite Sprite(string name) { return GameObject.Find(name).GetComponent<UISprite>(); }
	protected bool Shown(string panel) { return scene.panels[panel].activeInHierarchy; }
	protected string Output { get { return _output.ToString(); } }
	protected static UserData User { get { return Singleton<UserData>.Instance; } }
	protected static GameData Data { get { return Singleton<GameData>.Instance; } }

	// Climbs one stair the right way: "up" or "turn" as the staircase shows it.
	protected void Climb(int stairs)
	{
		for (int i = 0; i < stairs; i++)
		{
			bool turn = scene.StairsAhead(1) == "turn";
			// Without swap, "turn" takes the left button and "up" takes the right one. Swap
			// exchanges them.
			Do(turn == User.bSwap ? "onRightButtonTouch" : "onLeftButtonTouch");
		}
	}

	// A whole normal game: the climb, then the gauge runs out and the game-over screen shows.
	protected void Game(int stairs)
	{
		Do("onPlayButtonTouch");
		Climb(stairs);
		Do("wait 10");
		Assert.True(Shown("OverUI"));
	}

	public void Dispose()
	{
		Runtime.Clear();
		Console.SetOut(_console);
		if (Directory.Exists(save)) Directory.Delete(save, true);
	}
}

// The coupon server stand-in, started in the test process on a free port, with the game's HTTP client pointed at it.
public sealed class Coupons : IDisposable
{
	readonly CouponServer _server;

	public Coupons(params string[] coupons)
	{
		_server = new CouponServer(0, coupons);
		_server.Start();
		// The game's HTTP client goes through this proxy, so coupon requests reach the local
		// server whatever host they name.
		Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + _server.Port);
	}

	public void Dispose()
	{
		_server.Stop();
		Environment.SetEnvironmentVariable("http_proxy", null);
	}
}
