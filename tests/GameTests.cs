/*
 * Drives the game end to end through Program: Load starts it afresh from the saved prefs, Tap
 * presses a named button and returns "" or a message such as "X is not interactable", Show renders
 * the open views as text, and Engine.Tick or Program.Wait moves time on. Private Game and Reel
 * state is read by reflection, and everything written to the console is captured so log lines can
 * be counted. Each test starts from wiped prefs and an empty log. Parallel runs are turned off
 * because the engine, the console and the prefs file are shared by the whole process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each job through the example's scene and taps, as a player runs it, then the rules the jobs rest on.
public class GameTests : IDisposable
{
	/// <summary>
	/// Keeps the real console writer so Dispose can put it back after the constructor redirects
	/// output into log.
	/// </summary>
	readonly TextWriter console = Console.Out;
	readonly StringWriter log = new StringWriter();

	/// <summary>
	/// Runs once before any test. Pointing XDG_CONFIG_HOME at a temp folder puts the prefs file
	/// there, and SavedCreditCanBeNeitherReadNorEdited reads it back as
	/// unity-player-prefs/prefs.txt.
	/// </summary>
	static GameTests() {
		Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "slots-tests"));
	}

	/// <summary>
	/// xUnit makes a new instance for each test, so every test starts with no saved prefs and an
	/// empty log.
	/// </summary>
	public GameTests() {
		PlayerPrefs.DeleteAll();
		Console.SetOut(log);
	}

	public void Dispose() {
		Console.SetOut(console);
	}

	/// <summary>
	/// Looked up on every use rather than kept, so it follows Program.canvas across repeated
	/// Program.Load calls.
	/// </summary>
	static Game game { get { return Program.canvas.GetComponent<Game>(); } }

	/// <summary>
	/// Reads a private instance field by reflection. A wrong name gives a null FieldInfo and so a
	/// NullReferenceException, and T must be the field's exact type for the unboxing cast.
	/// </summary>
	static T field<T>(object owner, string name) {
		return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
	}

	// The number the game view shows above a label such as CREDITS.
	static int shown(string label) {
		// Takes the first run of digits and commas followed by " | " and the label. In "... | 300
		// | CREDITS" that gives 300, and "1,234" parses as 1234. A missing label leaves an empty
		// group and int.Parse throws.
		return int.Parse(Regex.Match(Program.Show(), @"([\d,]+) \| " + label).Groups[1].Value, NumberStyles.AllowThousands);
	}

	static string sprite(string name) {
		// GameObject.Find sees only objects active in the hierarchy, so the named object must be
		// showing, or this throws.
		return GameObject.Find(name).GetComponent<Image>().sprite.name;
	}

	static int[] centred() {
		// Gives, for each Reel in the depth-first order GetComponentsInChildren returns them, the
		// entry of its items array at its index.
		return Program.canvas.GetComponentsInChildren<Reel>().Select(r => field<int[]>(r, "items")[field<int>(r, "index")]).ToArray();
	}

	static void untilIdle() {
		// At most 1200 frames of 1/60 s, which is twenty seconds. It returns quietly if isSpinning
		// is still true, leaving later asserts to fail.
		for (int frame = 0; frame < 1200 && field<bool>(game, "isSpinning"); frame++) {
			Engine.Tick(1f / 60);
		}
	}

	int count(string text) {
		return Regex.Matches(log.ToString(), Regex.Escape(text)).Count;
	}

	[Fact]
	public void StartShowsAFreshGameThenTheSavedOne() {
		Program.Load();
		// With no prefs the game starts at bet 1 and 300 credits.
		Assert.Contains("GameView: 8 | 1 | BET | 8,888 | 0 | WINNINGS | 888,888,888 | 300 | CREDITS", Program.Show());
		Assert.Equal("bt_sound_on", sprite("soundButton"));
		Assert.Equal(0, count("url:"));

		// Values saved through SecurityPlayerPrefs must be what the next Load shows, reel
		// positions and the sound setting included.
		SecurityPlayerPrefs.SetInt("Credit", 1234);
		SecurityPlayerPrefs.SetInt("Bet", 2);
		SecurityPlayerPrefs.SetString("Reel", "3|5|7");
		SecurityPlayerPrefs.SetString("isSound", "False");
		Program.Load();
		Assert.Equal(1234, shown("CREDITS"));
		Assert.Equal(2, shown("BET"));
		// The saved "3|5|7" becomes each reel's index, in the order the reels lie under the
		// canvas.
		Assert.Equal(new[] { 3, 5, 7 }, Program.canvas.GetComponentsInChildren<Reel>().Select(r => field<int>(r, "index")));
		Assert.Equal("bt_sound_off", sprite("soundButton_inner"));
	}

	[Fact]
	public void SpinTakesTheBetStopsTheReelsInOrderAndSaves() {
		Program.Load();
		// An empty string means the tap was taken; a refused tap returns a reason, as in
		// FreeCreditsPaysWhatIsDueThenCountsDown.
		Assert.Equal("", Program.Tap("bt_spin"));
		Assert.Equal(299, shown("CREDITS"));
		// A second tap while the reels turn is ignored: the bet is not taken again and only one
		// Result line is logged.
		Program.Tap("bt_spin");
		Assert.Equal(299, shown("CREDITS"));
		Assert.Equal(1, count("Result:"));

		List<int> stopped = new List<int>();
		// The array is read once and its elements are watched, so this depends on Game changing
		// reel_status in place. A status of 0 is taken as stopped.
		int[] status = field<int[]>(game, "reel_status");
		for (int frame = 0; frame < 1200 && field<bool>(game, "isSpinning"); frame++) {
			Engine.Tick(1f / 60);
			// Records each reel on the first frame its status reads 0, so the list holds the order
			// in which they stopped.
			stopped.AddRange(Enumerable.Range(0, 3).Where(i => status[i] == 0 && !stopped.Contains(i)));
		}
		Assert.Equal(new[] { 0, 1, 2 }, stopped);
		// The win Game logged must be the amount shown and must be added to the 299 left after the
		// bet.
		int win = int.Parse(Regex.Match(log.ToString(), @"Result: .* Win: (\d+)").Groups[1].Value);
		Assert.Equal(win, shown("WINNINGS"));
		Assert.Equal(299 + win, shown("CREDITS"));

		int[] rest = centred();
		// A fresh Load must restore both the credit and the items the reels rested on.
		Program.Load();
		Assert.Equal(299 + win, shown("CREDITS"));
		Assert.Equal(rest, centred());
	}

	[Fact]
	public void SavedCreditCanBeNeitherReadNorEdited() {
		SecurityPlayerPrefs.SetInt("Credit", 4321);
		// The constructor wiped prefs, so the file holds only this entry: a key and a Base64 value
		// separated by a tab.
		string[] saved = File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"), "unity-player-prefs", "prefs.txt")).Trim().Split('\t');
		Assert.DoesNotContain("Credit", saved[0]);
		Assert.DoesNotContain("4321", System.Text.Encoding.Latin1.GetString(Convert.FromBase64String(saved[1])));
		byte[] edited = Convert.FromBase64String(saved[1]);
		// Flipping the lowest bit of the last byte, say 0x41 to 0x40, is a one-bit edit. Written
		// back under the same key through plain PlayerPrefs, it must make Load drop the credit and
		// show the default 300.
		edited[edited.Length - 1] ^= 1;
		PlayerPrefs.SetString(saved[0], Convert.ToBase64String(edited));
		Program.Load();
		Assert.Equal(300, shown("CREDITS"));
	}

	[Fact]
	public void SpinIsRefusedShortOfCredit() {
		// A bet of 3 against a credit of 2: the spin must not start, take credit or log a Result.
		SecurityPlayerPrefs.SetInt("Credit", 2);
		SecurityPlayerPrefs.SetInt("Bet", 3);
		Program.Load();
		Program.Tap("bt_spin");
		Assert.Equal(2, shown("CREDITS"));
		Assert.Equal(0, count("Result:"));
	}

	[Fact]
	public void AWinIsCountedUpThenReported() {
		SecurityPlayerPrefs.SetInt("Credit", 100000);
		Program.Load();
		// Spins one credit at a time until a spin pays, at most 300 times. win is already set when
		// Tap returns.
		for (int spin = 0; spin < 300; spin++) {
			int before = shown("CREDITS");
			Program.Tap("bt_spin");
			int win = field<int>(game, "win");
			if (win > 0) {
				// Waits up to ten seconds for WINNINGS to reach the win, then a quarter second
				// more.
				for (int frame = 0; frame < 600 && shown("WINNINGS") != win; frame++) {
					Engine.Tick(1f / 60);
				}
				for (int frame = 0; frame < 15; frame++) {
					Engine.Tick(1f / 60);
				}
				// The credit must still be counting up. With before 100000 and win 10 it lies
				// between 99999 and 100008, while the final value is 100009.
				Assert.InRange(shown("CREDITS"), before - 1, before - 2 + win);
				// Only the reels with a nonzero reel_win. Each must hide its resting image at
				// least once over the next half second.
				Reel[] reels = Program.canvas.GetComponentsInChildren<Reel>().Where((r, i) => field<int[]>(game, "reel_win")[i] > 0).ToArray();
				List<bool> shows = new List<bool>();
				for (int frame = 0; frame < 30; frame++) {
					Engine.Tick(1f / 60);
					shows.AddRange(reels.Select(r => field<Image[]>(r, "images")[field<int>(r, "index")].enabled));
				}
				Assert.Contains(false, shows);
				int results = count("Result:");
				// A tap during the count-up starts no spin. Once idle, the credit is final, the
				// images show again and the next tap spins.
				Program.Tap("bt_spin");
				Assert.Equal(results, count("Result:"));
				untilIdle();
				Assert.Equal(before - 1 + win, shown("CREDITS"));
				Assert.All(reels, r => Assert.True(field<Image[]>(r, "images")[field<int>(r, "index")].enabled));
				Program.Tap("bt_spin");
				Assert.Equal(results + 1, count("Result:"));
				// The leaderboard line lists scores and must end with this win.
				Program.Tap("bt_leader");
				Assert.Matches(@"Leaderboard LEADERBOARD_ID: (\d+, )*" + win + "\n", log.ToString());
				return;
			}
			untilIdle();
		}
		// Reached only when none of the 300 spins paid.
		Assert.Fail("no win in 300 spins");
	}

	[Fact]
	public void BetOneCyclesButNotWhileSpinning() {
		Program.Load();
		// The bet steps 1, 2, 3 and wraps to 1; while the reels turn, bt_betone leaves it at 1.
		foreach (int bet in new[] { 2, 3, 1 }) {
			Program.Tap("bt_betone");
			Assert.Equal(bet, shown("BET"));
		}
		Program.Tap("bt_spin");
		Program.Tap("bt_betone");
		Assert.Equal(1, shown("BET"));
	}

	[Fact]
	public void BetMaxBetsWhatTheCreditAllowsAndSpins() {
		// Bet max stakes the largest bet the credit covers, up to 3, and spins. A credit of 300
		// gives bet 3 and 297 left; a credit of 2 gives bet 2 and 0 left.
		Program.Load();
		Program.Tap("bt_betmax");
		Assert.Equal(3, shown("BET"));
		Assert.Equal(297, shown("CREDITS"));

		SecurityPlayerPrefs.SetInt("Credit", 2);
		Program.Load();
		Program.Tap("bt_betmax");
		Assert.Equal(2, shown("BET"));
		Assert.Equal(0, shown("CREDITS"));
	}

	[Fact]
	public void FreeCreditsPaysWhatIsDueThenCountsDown() {
		// Both timers are saved a minute in the past, so both rewards are due and the Blink image
		// must flash within 90 frames.
		SecurityPlayerPrefs.SetString("hourly", DateTime.UtcNow.AddMinutes(-1).ToString());
		SecurityPlayerPrefs.SetString("daily", DateTime.UtcNow.AddMinutes(-1).ToString());
		Program.Load();
		Image fire = GameObject.Find("Blink").GetComponent<Image>();
		List<bool> blinks = new List<bool>();
		for (int frame = 0; frame < 90; frame++) {
			Engine.Tick(1f / 60);
			blinks.Add(fire.enabled);
		}
		Assert.Contains(true, blinks);
		Assert.Contains(false, blinks);

		// Opening the free-credits view shows one interstitial.
		Program.Tap("bt_free");
		Assert.Equal(1, count("Interstitial shown"));
		Assert.Contains("FreeView: 300 | CURRENT CREDITS | Collect free 50 CREDITS every hour! | Get 50 Credits | Collect free 250 CREDITS every day! | Get 250 Credits | Watch a Video ad and get free 20 CREDITS! | WATCH AD & GET 20", Program.Show());
		// Hourly 50, daily 250 and video 20 take 300 to 620. Each timer restarts: an hour, a day
		// and about five minutes for the ad.
		Program.Tap("HourlyObject");
		Program.Tap("DailyObject");
		Program.Tap("RewardAds");
		Assert.Equal(620, shown("CREDITS"));
		Assert.Matches(@"FreeView: 620 \| .* \| 00:59:5\d \| .* \| 23:59:5\d \| .* \| Next ad in 04:5\d", Program.Show());
		Assert.Equal("RewardAds is not interactable", Program.Tap("RewardAds"));
		// The daily time is saved 24 hours ahead in UTC, within two seconds of now.
		Assert.InRange(DateTime.Parse(SecurityPlayerPrefs.GetString("daily", "")), DateTime.UtcNow.AddHours(24).AddSeconds(-2), DateTime.UtcNow.AddHours(24));

		// With nothing due, the Blink image goes dark on the next frame.
		Engine.Tick(1f / 60);
		Assert.False(fire.enabled);
		Program.Tap("bt_close");
		Assert.DoesNotContain("FreeView", Program.Show());
		// The hourly time survives a reload, so its button stays refused.
		Program.Load();
		Assert.Equal("HourlyObject is not interactable", Program.Tap("HourlyObject"));
	}

	[Fact]
	public void TimersStartFromTheirFirstSavedTimesAndComeDue() {
		// A first start saves the hourly time ten minutes ahead and the daily one an hour ahead,
		// while the video reward is open at once.
		Program.Load();
		Assert.InRange(DateTime.Parse(SecurityPlayerPrefs.GetString("hourly", "")), DateTime.UtcNow.AddMinutes(10).AddSeconds(-2), DateTime.UtcNow.AddMinutes(10));
		Assert.InRange(DateTime.Parse(SecurityPlayerPrefs.GetString("daily", "")), DateTime.UtcNow.AddHours(1).AddSeconds(-2), DateTime.UtcNow.AddHours(1));
		Assert.Equal("", Program.Tap("RewardAds"));

		// Hourly is due in two seconds: refused now, offered again after Program.Wait(3f), and 300
		// plus 50 gives 370.
		SecurityPlayerPrefs.SetString("hourly", DateTime.UtcNow.AddSeconds(2).ToString());
		Program.Load();
		Program.Tap("bt_free");
		Assert.Matches(@"\| 00:00:0[0-2] \|", Program.Show());
		Assert.Equal("HourlyObject is not interactable", Program.Tap("HourlyObject"));
		Program.Wait(3f);
		Assert.Contains("Get 50 Credits", Program.Show());
		Program.Tap("HourlyObject");
		Assert.Equal(370, shown("CREDITS"));
	}

	[Fact]
	public void InfoPopupAndLeaderboardButton() {
		Program.Load();
		Program.Tap("bt_setting");
		Assert.Contains("InfoView: Check your Achievements! | Achievements", Program.Show());
		// Each button of the info view logs or opens its target exactly once.
		Program.Tap("Achievements");
		Assert.Equal(1, count("Achievements: "));
		Program.Tap("Leaderboard");
		Program.Tap("Write Review");
		Assert.Equal(1, count("OpenURL: market://details?id="));
		Program.Tap("bt_close", 2);
		Assert.DoesNotContain("InfoView", Program.Show());
		// The info view's Leaderboard button and bt_leader each log one leaderboard line, two in
		// all.
		Program.Tap("bt_leader");
		Assert.Equal(2, count("Leaderboard LEADERBOARD_ID"));
	}

	[Fact]
	public void SoundButtonsTurnSoundOffAndOnAndKeepIt() {
		Program.Load();
		// The only looping AudioSource: a spin starts it and the sound button stops it at once.
		AudioSource reelSource = Program.canvas.GetComponentsInChildren<AudioSource>().Single(a => a.loop);
		Program.Tap("bt_spin");
		Assert.True(reelSource.isPlaying);
		// Either sound button keeps both sound sprites in step, and the setting survives a reload.
		Program.Tap("soundButton");
		Assert.False(reelSource.isPlaying);
		Assert.Equal("bt_sound_off", sprite("soundButton"));
		Assert.Equal("bt_sound_off", sprite("soundButton_inner"));

		Program.Load();
		Assert.Equal("bt_sound_off", sprite("soundButton"));
		Program.Tap("bt_setting");
		Program.Tap("soundButton_inner");
		Assert.Equal("bt_sound_on", sprite("soundButton"));
		Assert.Equal("bt_sound_on", sprite("soundButton_inner"));
	}

	[Fact]
	public void BannerIsShownOpenedClosedAndCached() {
		// Climbs from the test binaries to the folder holding stubs. The slash is trimmed first,
		// since Path.GetDirectoryName of a path ending in a slash returns that same folder.
		string root = AppContext.BaseDirectory;
		while (!Directory.Exists(Path.Combine(root, "stubs"))) {
			root = Path.GetDirectoryName(root.TrimEnd('/'));
		}
		// Binding port 0 makes the system pick a free port, which is read and released for the
		// Python server.
		TcpListener free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		int port = ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		List<string> requests = new List<string>();
		Process server = Process.Start(new ProcessStartInfo("python3", "stubs/cross_server.py " + port) { WorkingDirectory = root, RedirectStandardError = true });
		// Standard error lines arrive on another thread, hence the lock; the request paths
		// asserted below are looked for in these lines.
		server.ErrorDataReceived += (sender, e) => { lock (requests) { requests.Add(e.Data); } };
		server.BeginErrorReadLine();
		// Tries to connect up to 50 times, 100 ms apart, so for about five seconds at most, before
		// the game starts.
		for (int wait = 0; wait < 50; wait++) {
			try {
				new TcpClient("127.0.0.1", port).Dispose();
				break;
			} catch (SocketException) {
				System.Threading.Thread.Sleep(100);
			}
		}
		IWebProxy proxy = HttpClient.DefaultProxy;
		try {
			// HttpClient.DefaultProxy is process-wide, so HttpClient requests go to the local
			// server until the finally block restores it.
			HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + port);
			// With the cached image gone and PlayCount 1, the first start must download the image
			// and the second must use the cache.
			File.Delete(Path.Combine(Application.temporaryCachePath, "dragon_en.png"));
			SecurityPlayerPrefs.SetInt("PlayCount", 1);
			for (int start = 0; start < 2; start++) {
				Program.Load();
				for (int wait = 0; wait < 50 && !Program.Show().Contains("BannerView"); wait++) {
					Program.Wait(0.1f);
				}
				Assert.Contains("BannerView", Program.Show());
				// The first start taps the banner, which opens its store page once; the second
				// start closes it.
				Assert.Equal("", Program.Tap(start == 0 ? "Banner" : "BannerClose"));
				Assert.DoesNotContain("BannerView", Program.Show());
			}
			// Two starts ask for the banner twice, but the image is fetched only once.
			Assert.Equal(1, count("OpenURL: market://details?id=com.example.dragon"));
			Assert.Equal(1, count("filePath:"));
			lock (requests) {
				Assert.Equal(2, requests.Count(r => r.Contains("/cross/?title=pharaoh&platform=android&lang=en")));
				Assert.Equal(1, requests.Count(r => r.Contains("/cross/dragon_en.png")));
			}
		} finally {
			HttpClient.DefaultProxy = proxy;
			server.Kill();
		}
	}

	[Fact]
	public void StoreCallbacksStopInterstitialsOnlyForANoAdsPurchase() {
		Program.Load();
		// A cancelled purchase and a restore of another item leave interstitials on; buying noad
		// stops the next one.
		Program.canvas.SendMessage("ResultBuyItem", "cancelIAP");
		Program.canvas.SendMessage("ResultRestoreItem", "another.item");
		Program.Tap("bt_free");
		Assert.Equal(1, count("Interstitial shown"));
		Program.canvas.SendMessage("ResultBuyItem", "noad");
		Program.Tap("bt_setting");
		Assert.Equal(1, count("Interstitial shown"));
	}

	[Fact]
	public void ResumeSignsInAndAsksForABannerFourHoursOn() {
		Program.Load();
		// Banner asked for three hours ago: a resume signs in again, making two
		// HandleAuthenticated lines with the one from Load, but asks for no banner.
		SecurityPlayerPrefs.SetString("banner", DateTime.UtcNow.AddHours(-3).ToString());
		Program.canvas.SendMessage("OnApplicationPause", false);
		Assert.Equal(2, count("HandleAuthenticated: True"));
		Assert.Equal(0, count("url:"));
		// Five hours ago: pausing asks for nothing and resuming asks once, so the limit lies
		// between three and five hours.
		SecurityPlayerPrefs.SetString("banner", DateTime.UtcNow.AddHours(-5).ToString());
		Program.canvas.SendMessage("OnApplicationPause", true);
		Assert.Equal(0, count("url:"));
		Program.canvas.SendMessage("OnApplicationPause", false);
		Assert.Equal(1, count("url:"));
	}

	/// <summary>
	/// Each row gives the three items, the bet, the expected win and reel_win joined as digits, so
	/// "101" means {1,0,1}. Bets 1, 2 and 3 on 1,1,1 pay 1000, 2500 and 5000.
	/// </summary>
	[Theory]
	[InlineData(1, 1, 1, 3, 5000, "111")]
	[InlineData(1, 1, 1, 2, 2500, "111")]
	[InlineData(1, 1, 1, 1, 1000, "111")]
	[InlineData(1, 1, 2, 2, 640, "111")]
	[InlineData(6, 1, 1, 1, 40, "111")]
	[InlineData(1, 30, 41, 1, 10, "111")]
	[InlineData(1, 0, 6, 1, 4, "101")]
	[InlineData(6, 0, 1, 1, 4, "101")]
	[InlineData(2, 2, 2, 1, 80, "111")]
	[InlineData(31, 30, 32, 1, 40, "111")]
	[InlineData(41, 40, 42, 1, 25, "111")]
	[InlineData(51, 50, 52, 2, 20, "111")]
	[InlineData(6, 6, 6, 1, 10, "111")]
	[InlineData(30, 41, 52, 1, 5, "111")]
	[InlineData(6, 0, 6, 1, 5, "101")]
	[InlineData(0, 6, 2, 3, 6, "010")]
	[InlineData(0, 2, 30, 1, 0, "000")]
	public void PayTable(int left, int middle, int right, int bet, int win, string winning) {
		Program.Load();
		// GetMethod with the exact parameter types picks the getWin(int[], int) overload. Its
		// return value is ignored, and the result is read from the win and reel_win fields.
		typeof(Game).GetMethod("getWin", BindingFlags.Instance | BindingFlags.NonPublic, new[] { typeof(int[]), typeof(int) }).Invoke(game, new object[] { new[] { left, middle, right }, bet });
		Assert.Equal(win, field<int>(game, "win"));
		Assert.Equal(winning, string.Concat(field<int[]>(game, "reel_win")));
	}

	[Fact]
	public void ReelsRestOnThePaidItemsAndThatIsSaved() {
		SecurityPlayerPrefs.SetInt("Credit", 100000);
		Program.Load();
		int[][] strips = field<int[][]>(game, "reel");
		for (int spin = 0; spin < 60; spin++) {
			Program.Tap("bt_spin");
			// Copied at once, so later changes Game makes to its array cannot alter the items this
			// spin paid on.
			int[] paid = (int[])field<int[]>(game, "reel_item").Clone();
			untilIdle();
			Assert.Equal(paid, centred());
			// Saved Reel holds a position on each strip: "3|5|7" means strips[0][3], strips[1][5]
			// and strips[2][7], which must be the paid items.
			int[] saved = SecurityPlayerPrefs.GetString("Reel", "").Split('|').Select(int.Parse).ToArray();
			Assert.Equal(paid, saved.Select((position, i) => strips[i][position]));
		}
	}
}
