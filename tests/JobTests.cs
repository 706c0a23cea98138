/*
 * Drives the scene only through Program's load, step and state, then checks the static fields and
 * objects that the scripts changed. Each test begins with the local load, which redirects console
 * output and resets the static values, since those values outlive every scene. Tests that cover
 * both car scripts repeat each check for car1 and car2.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test for each job of the game, through the scene that the start loads. The engine's state is static,
// so all tests stay in this one class, which xunit runs one test at a time.
public class JobTests {

	static bool on(string name)
	{
		// Program.obj also finds inactive objects, so a hidden object reads false instead of
		// failing the lookup.
		return Program.obj(name).activeSelf;
	}

	static bool playing(string name)
	{
		return Program.obj(name).GetComponent<AudioSource>().isPlaying;
	}

	// Loads the scene at the given level and returns what the scripts log from then on.
	static StringWriter load(string level)
	{
		StringWriter log=new StringWriter();
		// Debug.Log writes to Console, so the returned writer gathers the scripts' messages.
		Console.SetOut(log);
		mode_selection.level=level;
		// No level sets 100. A later 60 or 200 shows that a restart set the speed, and a remaining
		// 100 shows it was kept.
		mode_selection.car_SPEED=100f;
		scoretext.count=highscorescript.h_score=0;
		// Starting frozen means that the time 1 seen after loading shows some Start set the scale
		// back.
		Time.timeScale=0;
		Program.load();
		return log;
	}

	[Fact]
	public void greeting_is_logged_at_start()
	{
		Assert.Contains("HELLO", load("easy").ToString());
	}

	[Fact]
	public void pause_stops_everything_and_resume_undoes_it()
	{
		load("easy");
		string running=Program.state();
		// The two spaces after speed come from the empty readout text before any frame has run.
		Assert.EndsWith("time 1 car1 0 car2 0 speed  panel False music True buttons True cam2 False player True", running);
		Program.step("pause");
		Assert.Equal(0, Time.timeScale);
		Assert.False(playing("music") || on("left") || on("right"));
		Assert.True(on("whenpause"));
		// Resume must give back exactly the state string from before the pause.
		Assert.Equal(running, Program.step("resume"));
		Assert.True(on("right"));
	}

	[Fact]
	public void restart_sets_the_levels_speeds_and_reloads()
	{
		load("hard");
		scoretext.count=5;
		GameObject car=Program.obj("car1");
		Program.step("restart");
		Assert.Equal(0, scoretext.count);
		Assert.Equal(new[] { 200f, 100f, 0.2f }, new[] { mode_selection.car_SPEED, mode_selection.terrain_SPEED, mode_selection.spawn_TIME });
		Assert.NotSame(car, Program.obj("car1"));
		load("easy");
		Program.step("restart");
		Assert.Equal(1f, mode_selection.spawn_TIME);
	}

	[Fact]
	public void restart_at_an_unknown_level_keeps_the_speeds()
	{
		load("other");
		// No level sets 3, so a remaining 3 shows the unknown level changed nothing.
		mode_selection.spawn_TIME=3f;
		Program.step("restart");
		Assert.Equal(new[] { 100f, 3f }, new[] { mode_selection.car_SPEED, mode_selection.spawn_TIME });
	}

	[Fact]
	public void each_changecam_swaps_the_cameras()
	{
		load("easy");
		Program.step("changecam");
		Assert.True(on("cam2") && !on("cam1"));
		Program.step("changecam");
		Assert.True(on("cam1") && !on("cam2"));
	}

	[Fact]
	public void mainmenu_asks_for_an_ad_and_loads_Home()
	{
		StringWriter log=load("easy");
		scoretext.count=4;
		Assert.Equal("scene Home", Program.step("mainmenu"));
		Assert.Equal(0, scoretext.count);
		Assert.Contains("an ad was asked for", log.ToString());
	}

	[Fact]
	public void back_loads_home()
	{
		load("easy");
		Assert.Equal("scene home", Program.step("back_button"));
	}

	[Fact]
	public void traffic_moves_toward_negative_z_unless_time_is_frozen()
	{
		load("easy");
		// One frame at time scale 1 takes each car from z 0 to -2, which matches car_SPEED 100
		// over the 0.02 s step.
		Assert.Contains(" car1 -2 car2 -2 ", Program.step("frame"));
		Time.timeScale=0;
		// A zero scale makes the step zero, so the cars stay at -2.
		Assert.Contains(" car1 -2 car2 -2 ", Program.step("frame"));
	}

	[Fact]
	public void only_a_close_call_scores()
	{
		foreach(string car in new[] { "car1", "car2" })
		{
			load("easy");
			// Hitting an ordinary object changes neither the score nor the high score.
			Assert.StartsWith("score 0 high 0 ", Program.step("hit "+car+" Cube"));
			Assert.False(playing("closecallsound"));
			Assert.StartsWith("score 1 high 1 ", Program.step("hit "+car+" closecall"));
			Assert.True(playing("closecallsound"));
		}
	}

	[Fact]
	public void a_crash_ends_the_game()
	{
		foreach(string car in new[] { "car1", "car2" })
		{
			StringWriter log=load("easy");
			Program.step("hit "+car+" Player");
			Assert.True(playing("crash") && on("whenpause"));
			Assert.False(playing("music") || on("Player"));
			Assert.Equal(0, Time.timeScale);
			// The game over message is logged before the ad request.
			Assert.Contains("GAMEOVER\nan ad was asked for", log.ToString());
			Time.timeScale=1;
			// With time running again, the crashed car still stays at z 0 on the next frame.
			Program.step("frame");
			Assert.Equal(0f, Program.obj(car).transform.position.z);
		}
	}

	[Fact]
	public void gameover_restart_sets_the_levels_speeds_and_starts_unpaused()
	{
		foreach(string car in new[] { "car1", "car2" })
		{
			load("easy");
			Program.step("hit "+car+" closecall");
			Program.step("hit "+car+" Player");
			// The score goes back to 0, but the high score of 1 from the close call stays.
			Assert.StartsWith("score 0 high 1 time 1 ", Program.step("gameover_restart "+car));
			Assert.Equal(new[] { 60f, 50f, 1f }, new[] { mode_selection.car_SPEED, mode_selection.terrain_SPEED, mode_selection.spawn_TIME });
			Assert.False(on("whenpause"));
			Assert.True(on("Player"));
		}
	}

	[Fact]
	public void the_readout_shows_the_traffic_speed()
	{
		load("hard");
		Program.step("restart");
		Program.step("frame");
		Assert.Equal("200", Program.obj("speed").GetComponent<Text>().text);
	}
}
