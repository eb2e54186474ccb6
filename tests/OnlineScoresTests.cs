/*
 * Runs a local ScoreService on a free loopback port and points the Scores scene at it. Scores are
 * posted through HSController.postScore, and the Score Site button is clicked to fetch the list.
 * xUnit builds a new instance for each test, so the constructor resets the statics and picks a
 * port, and Dispose stops the service.
 */
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

public class OnlineScoresTests : System.IDisposable
{
	readonly int port;
	ScoreService service;
	Play play;

	public OnlineScoresTests()
	{
		// Port 0 lets the system choose a free port. The listener is stopped at once so the
		// service can bind that port.
		TcpListener free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		port = ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		HSController.buttonResWebsiteScore = false;
		HSController.resUserWebsite.Clear();
	}

	/// <summary>
	/// service stays null when Open was given no key, hence the ?. call.
	/// </summary>
	public void Dispose() { service?.Stop(); }

	HSController Open(string key)
	{
		// A null key starts no service, so requests to the port fail.
		if (key != null) (service = new ScoreService(port, key)).Start();
		play = new Play(scores: "http://127.0.0.1:" + port + "/");
		// Row one holds 70, so a test can see whether fetched rows replace it.
		PlayerPrefs.SetInt("1HScore", 70);
		score.newScore = 0;
		play.Start("Scores").Run("wait 0.1");
		return Play.Find<HSController>();
	}

	void Post(HSController hs, string name, int points, int time)
	{
		hs.time = time;
		// postScore is a coroutine that runs during the 0.1 s wait that follows.
		hs.StartCoroutine(hs.postScore(name, points));
		play.Run("wait 0.1");
	}

	[Fact]
	public void Posted_scores_are_kept_and_Score_Site_shows_the_first_two_on_rows_one_and_two()
	{
		HSController hs = Open("YOUR_SECRET_KEY");
		Post(hs, "Ana", 900, 20);
		Assert.Contains("c737a6683aa3d6765f91f246a56e3d97", play.Text); // MD5 of "Ana900YOUR_SECRET_KEY"
		Assert.Equal(1, service.Count);
		Post(hs, "Ben", 1200, 75);
		// Rows one and two show the top two by points, Ben's 1200 and then Ana's 900, with their
		// times, and the local 70 is gone. A second click goes back and clears the flag.
		play.Run("click 900 680", "wait 0.1");
		foreach (string shown in new[] { "1200", "75", "Ben", "900", "20", "Ana", "Back" })
			Assert.True(Play.Drawn(shown), shown);
		Assert.False(Play.Drawn("70"));
		play.Run("click 900 680", "wait 0.1");
		Assert.False(HSController.buttonResWebsiteScore);
		Post(hs, "Cy", 1500, 30);
		play.Run("click 900 680", "wait 0.1");
		// After Cy's 1500 the top two are Cy and Ben, so Ana drops off.
		Assert.True(Play.Drawn("Cy") && Play.Drawn("Ben") && !Play.Drawn("Ana"));
		Assert.Empty(Loop.Errors);
	}

	[Fact]
	public void A_score_signed_with_another_key_is_refused_and_not_kept()
	{
		HSController hs = Open("ANOTHER_KEY");
		Post(hs, "Ana", 900, 20);
		// A service holding a different key rejects the hash with 403 and keeps nothing.
		Assert.Contains("There was an error posting the high score: 403", play.Text);
		Assert.Equal(0, service.Count);
	}

	[Fact]
	public void An_empty_list_leaves_the_rows_as_they_were()
	{
		Open("YOUR_SECRET_KEY");
		// With nothing posted, the click leaves the local row and the button label as they were.
		play.Run("click 900 680", "wait 0.1");
		Assert.True(Play.Drawn("70") && Play.Drawn("Score Site"));
		Assert.False(HSController.buttonResWebsiteScore);
		Assert.Empty(Loop.Errors);
	}

	[Fact]
	public void An_unreachable_service_leaves_the_rows_as_they_were()
	{
		Open(null);
		play.Run("click 900 680", "wait 0.1");
		Assert.Contains("There was an error getting the high score: ", play.Text);
		Assert.True(Play.Drawn("70") && Play.Drawn("Score Site"));
		Assert.False(HSController.buttonResWebsiteScore);
	}
}
