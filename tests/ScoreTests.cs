/*
 * Checks scoring from the path_score triggers to the finish. It covers the difficulty, secret,
 * divider and multiplier sums, the score, the stats table with votes and insane marks kept between
 * loads, and player-level rewards. It also covers online register, login and publish against the
 * HTTP server that Scene starts. Finish() runs a frame after the trigger so the result is drawn.
 */
using UnityEngine;
using Xunit;

public class ScoreTests
{
	static VarBufferScr Route(params string[] paths)
	{
		Scene.Load(1);
		Scene.Run(1);
		foreach (string path in paths) Scene.Find<path_score>(path).SendMessage("OnTriggerEnter", Scene.Board());
		return Scene.Find<VarBufferScr>();
	}

	static void Finish()
	{
		Scene.Find<FinishTrigger>().SendMessage("OnTriggerEnter", Scene.Board());
		Scene.Run(1);
	}

	[Fact]
	public void RouteTriggersAndFinishGiveTheScoreAndTheStatsTable()
	{
		VarBufferScr buffer = Route("PathScore 1", "PathScore 2", "PathScore 1");
		// PathScore 1 twice and PathScore 2 once give difficulty 80, secret 20, divider 2 and
		// multiplier 3. The score stays 0 until the finish, which gives (80 + 20) × 3 / 2 = 150.
		Assert.Equal(80, buffer.difficulty1);
		Assert.Equal(20, buffer.secret1);
		Assert.Equal(2, buffer.dividerx1);
		Assert.Equal(3, buffer.multiplierx1);
		Scene.Run(1);
		Assert.Equal(0, buffer.scorex1);
		Finish();
		Assert.Equal(1, Scene.Find<Car_controller>().camtrig);
		Assert.Equal(150, buffer.scorex1);
		Assert.Equal("80", buffer.difficulty2);
		Assert.True(Scene.Shows("FINISH!\npress to show stats"));
		Scene.Click("Press this button to look your stats.");
		Scene.Run(1);
		Assert.True(buffer.DisplayHiscores);
		Assert.True(Scene.Shows("Vote for Player 4"));
	}

	[Fact]
	public void TriggersOnlyCountTheBoardAndTheDividerWindowAndMultiplierLock()
	{
		VarBufferScr buffer = Route();
		// The camera collider adds nothing; only the board counts.
		Scene.Find<path_score>("PathScore 1").SendMessage("OnTriggerEnter", Scene.Find<BoxCollider>("CameraCollider"));
		Assert.Equal(0, buffer.difficulty1);
		// A multiplier of 5 on PathScore 2 still leaves multiplierx1 at 1. A PathScore 1 hit 200
		// frames (4 s) later leaves divider 1 and multiplier 3, so the finish scores (80 + 20) × 3
		// = 300 undivided.
		Scene.Find<path_score>("PathScore 2").score_multiplier1 = 5;
		Scene.Find<path_score>("PathScore 2").SendMessage("OnTriggerEnter", Scene.Board());
		Assert.Equal(1, buffer.multiplierx1);
		Scene.Run(200);
		Scene.Find<path_score>("PathScore 1").SendMessage("OnTriggerEnter", Scene.Board());
		Assert.Equal(1, buffer.dividerx1);
		Assert.Equal(3, buffer.multiplierx1);
		Finish();
		Assert.Equal((80 + 20) * 3, buffer.scorex1);
	}

	[Fact]
	public void CrashedRideShowsStatsButNoScore()
	{
		VarBufferScr buffer = Route("PathScore 1");
		// SetNofinish makes the finish show stats with score 0 and an empty difficulty2, and no
		// Publish button even when logged in.
		buffer.SetNofinish();
		Finish();
		Assert.True(Scene.Shows("press to show stats"));
		Assert.Equal(0, buffer.scorex1);
		Assert.Equal("", buffer.difficulty2);
		Scene.Click("Press this button to look your stats.");
		buffer.LogedIn = true;
		Scene.Run(1);
		Assert.True(buffer.DisplayHiscores);
		Assert.False(Scene.Shows("Publish"));
	}

	[Fact]
	public void OneVoteAndOneInsaneMarkALoadShownOnTheNextLoad()
	{
		Route();
		Finish();
		Scene.Click("Press this button to look your stats.");
		// Only the first vote and the first INSANE click count, leaving both counters at 0. After
		// a reload, Player 2's marks sit at index 1 and one vote is available again.
		Scene.Click("Vote for Player 2");
		Scene.Click("Vote for Player 3");
		Scene.Click("Player 2 is INSANE!");
		Scene.Click("Player 2 is INSANE!");
		Assert.Equal(0, Scene.Find<VarBufferScr>().votes_left);
		Assert.Equal(0, Scene.Find<VarBufferScr>().insane_left);
		Scene.Load(1, false);
		Scene.Run(1);
		VarBufferScr buffer = Scene.Find<VarBufferScr>();
		Assert.Equal(new[] { 0, 1, 0, 0 }, buffer.votes);
		Assert.Equal(new[] { 0, 1, 0, 0 }, buffer.insane);
		Assert.Equal(1, buffer.votes_left);
		Finish();
		Scene.Click("Press this button to look your stats.");
		Assert.True(Scene.Shows("Votes: 1") && Scene.Shows("Insane rate: 1"));
	}

	[Fact]
	public void PlayerLevelGivesSpeedAndAchievements()
	{
		Scene.Reset();
		// Player_level 5 gives maxvelocity 1.5 and SkyWalker but not FilmDirector; level 10 gives
		// 1.7 and FilmDirector.
		PlayerPrefs.SetInt("Player_level", 5);
		Scene.Load(1, false);
		Scene.Run(1);
		MultiLoader loader = Scene.Find<MultiLoader>();
		Assert.Equal(1.5f, loader.maxvelocity, 3);
		Assert.Equal(1, Scene.Find<VarBufferScr>().SkyWalker);
		Assert.Equal(0, Scene.Find<VarBufferScr>().FilmDirector);
		PlayerPrefs.SetInt("Player_level", 10);
		Scene.Load(1, false);
		Scene.Run(1);
		Assert.Equal(1.7f, Scene.Find<MultiLoader>().maxvelocity, 3);
		Assert.Equal(1, Scene.Find<VarBufferScr>().FilmDirector);
	}

	[Fact]
	public void OnlineScoresRegisterLogInPublishAndRead()
	{
		Route("PathScore 1", "PathScore 2");
		Finish();
		Scene.Click("Press this button to look your stats.");
		// Each reply arrives over HTTP, so WaitFor steps frames with real sleeps. An unknown name
		// fails, and registering shows Publish. The published row is name, difficulty and score
		// separated by tabs. A wrong password fails, and the right one sets playerName1.
		Online("Login", "nobody", "x");
		Assert.True(Scene.WaitFor("Player not exist"));
		Online("Register", "tester", "pw");
		Assert.True(Scene.WaitFor("Publish"));
		Scene.Click("Publish");
		Assert.True(Scene.WaitFor("tester\t80\t" + Scene.Find<VarBufferScr>().scorex1 + "\n"));
		Scene.Find<VarBufferScr>().LogedIn = false;
		Scene.Run(1);
		Online("Login", "tester", "wrong");
		Assert.True(Scene.WaitFor("password incorrect!"));
		Online("Login", "tester", "pw");
		Assert.True(Scene.WaitFor("Publish"));
		Assert.Equal("tester", Scene.Find<VarBufferScr>().playerName1);
	}

	static void Online(string button, string name, string password)
	{
		Program.Type(name, password);
		Scene.Click(button);
	}
}
