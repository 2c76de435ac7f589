/*
 * Plays each level scene and checks what the level scripts do to the BezierMover paths,
 * animations, enemy components, and GuiScript's panels and flags. The paths and speeds laid out by
 * Scenes are the baseline that each speed assertion is compared against. Time passes only through
 * frames: Engine.Run(S) runs round(S*60) frames, and each frame advances game time by 1/60 times
 * Time.timeScale.
 */
using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class LevelTests : Fresh {

	/// <summary>
	/// GuiScript's Awake sets Instance, so after each scene load this returns the newly built GUI.
	/// </summary>
	static GuiScript Gui { get { return GuiScript.Instance; } }

	/// <summary>
	/// A score one below the threshold must leave the complete panel hidden, and the threshold
	/// itself must show it: for 10, scores 9 and then 10.
	/// </summary>
	static void AssertCompletesAt (int score) {
		Do ("score:" + (score - 1), "wait:1");
		Assert.False (Gui.completepanel.activeSelf);
		Do ("score:" + score, "wait:1");
		Assert.True (Gui.completepanel.activeSelf);
	}

	[Fact]
	public void PlayingLevel1 () {
		Scenes.Open ("Level1");
		var level = (Level1) Scenes.script;
		AssertCompletesAt (10);
		// Level1's target path from (0,0) through (4,3) to (8,0) is about 8.7 units long; the
		// target must still be shown here and be gone, with the fail panel and flag set, after 5
		// more seconds.
		Do ("wait:3");
		Assert.True (level.target.activeSelf);
		Assert.False (Gui.failpanel.activeSelf);
		Do ("wait:5");
		Assert.False (level.target.activeSelf);
		Assert.True (Gui.failpanel.activeSelf && GuiScript.failed);
	}

	[Fact]
	public void PlayingLeve1_part2 () {
		Scenes.Open ("Leve1_part2");
		var level = (Leve1_part2) Scenes.script;
		// With a time scale of 0.05, a one-second wait of 60 frames advances game time by only
		// 0.05 s.
		Assert.Equal (0.05f, Time.timeScale);
		Do ("wait:1");
		// Before any shot the distance reads 0.00.
		Assert.Equal ("0.00", level.bulletdistance.text);
		Do ("shot", "wait:1");
		float shown = float.Parse (level.bulletdistance.text);
		Do ("wait:1");
		// The shown distance must be at least 1 and must grow by at least 1 over the next second.
		Assert.InRange (shown, 1, float.Parse (level.bulletdistance.text) - 1);
		Do ("wait:5");
		// The target was placed at (0, 0, 50), so the distance is expected to settle near 50.
		Assert.Equal (50, float.Parse (level.bulletdistance.text), 1);
		AssertCompletesAt (10);
	}

	[Fact]
	public void PlayingLevel02Walk () {
		Scenes.Open ("Level02Walk");
		var girl = ((Level02Walk) Scenes.script).Girl;
		AssertCompletesAt (10);
		// Scenes built the girl's path at speed 0, so this 1 comes from the level script; the shot
		// then doubles it to 2 and switches walk to run.
		Assert.Equal (1, girl.GetComponent<BezierMover> ().speed);
		Assert.True (girl.GetComponent<Animation> ().IsPlaying ("walk"));
		Do ("shot", "wait:1");
		Assert.Equal (2, girl.GetComponent<BezierMover> ().speed);
		Assert.True (girl.GetComponent<Animation> ().IsPlaying ("run"));
		Assert.False (Gui.failpanel.activeSelf);
		Do ("wait:10");
		Assert.False (girl.activeSelf);
		Assert.True (Gui.failpanel.activeSelf);
	}

	[Fact]
	public void Level02WalkStopsItsChecksOnceTheGirlHasEscaped () {
		Scenes.Open ("Level02Walk");
		var girl = ((Level02Walk) Scenes.script).Girl;
		// A stopper trigger after two seconds hides the girl and shows the fail panel; a later
		// shot leaves her at walking speed 1.
		Do ("wait:2", "trigger:stopper");
		Assert.False (girl.activeSelf);
		Assert.True (Gui.failpanel.activeSelf);
		Do ("shot", "wait:20");
		Assert.Equal (1, girl.GetComponent<BezierMover> ().speed);
		Assert.True (girl.GetComponent<Animation> ().IsPlaying ("walk"));
	}

	[Fact]
	public void PlayingLevel10 () {
		// GuiScript's Awake already cleared both flags during Load, and Load runs no frame, so
		// clearing them again here must come from a Start or Update in this first frame.
		Scenes.Load ("Level10");
		GuiScript.failed = GuiScript.completed = true;
		Engine.Frame ();
		Assert.False (GuiScript.failed || GuiScript.completed);
		var level = (Level10) Scenes.script;
		Do ("shot");
		foreach (var car in new[] { level.car1, level.car2, level.car3 }) {
			// Scenes gives each car speed 2; the shot doubles it to 4.
			Assert.Equal (4, car.GetComponent<BezierMover> ().speed);
		}
	}

	static void AssertEnemiesAttack (GameObject[] enemies) {
		foreach (var enemy in enemies) {
			// Scenes.Enemies adds these components disabled and leaves the animation unset, so the
			// idle clip comes from the level.
			Assert.StartsWith ("Idle", enemy.GetComponent<Animation> ().playing);
			Assert.False (enemy.GetComponent<Attackers> ().enabled || enemy.GetComponent<Mover> ().enabled);
		}
		// The first agent must still be off after 0.4 s of waiting, and every enemy must be on, at
		// speed 1, after 0.2 s more.
		Do ("shot", "wait:0.4");
		Assert.False (enemies [0].GetComponent<NavMeshAgent> ().enabled);
		Do ("wait:0.2");
		foreach (var enemy in enemies) {
			Assert.True (enemy.GetComponent<Attackers> ().enabled && enemy.GetComponent<NavMeshAgent> ().enabled && enemy.GetComponent<Mover> ().enabled);
			Assert.Equal (1, enemy.GetComponent<NavMeshAgent> ().speed);
		}
	}

	[Fact]
	public void PlayingLevel11 () {
		Scenes.Open ("Level11");
		var l = (Level11) Scenes.script;
		AssertEnemiesAttack (new[] { l.enemy1, l.enemy2, l.enemy3, l.enemy4, l.enemy5, l.enemy6 });
		AssertCompletesAt (60);
	}

	[Fact]
	public void PlayingLevel12 () {
		Scenes.Open ("Level12");
		var level = (Level12) Scenes.script;
		// The stop trigger halts the car, hides Dummy, and brings out Target walking.
		Do ("wait:3", "trigger:stop");
		Assert.False (level.car.GetComponent<BezierMover> ().enabled || level.Dummy.activeSelf);
		Assert.True (level.Target.activeSelf && level.Target.GetComponent<Animation> ().IsPlaying ("walk"));
		Do ("shot", "wait:1");
		Assert.True (level.Target.GetComponent<Animation> ().IsPlaying ("run"));
		AssertCompletesAt (10);
		// A fresh run with no shot: after 20 s the target is gone and the fail panel is shown.
		Scenes.Open ("Level12");
		level = (Level12) Scenes.script;
		Do ("wait:20");
		Assert.True (GuiScript.Instance.failpanel.activeSelf);
		Assert.False (level.Target.activeSelf);
	}

	[Fact]
	public void PlayingLevel13 () {
		Scenes.Open ("Level13");
		var l = (Level13) Scenes.script;
		AssertEnemiesAttack (new[] { l.enemy1, l.enemy2, l.enemy3, l.enemy4, l.enemy5, l.enemy6, l.enemy7, l.enemy8, l.enemy9, l.enemy10 });
		AssertCompletesAt (100);
	}

	[Fact]
	public void Level13PassesOverAnEnemyThatIsGone () {
		Scenes.Open ("Level13");
		var level = (Level13) Scenes.script;
		// With enemy3 null, the last enemy must still start moving, so the level's loop has to
		// pass over the gap.
		level.enemy3 = null;
		Do ("shot", "wait:1");
		Assert.True (level.enemy10.GetComponent<Mover> ().enabled);
	}

	[Fact]
	public void PlayingLevel14First () {
		Scenes.Open ("Level14First");
		var level = (Level14First) Scenes.script;
		var car = level.car.GetComponent<BezierMover> ();
		// Scenes.Car builds the car path at speed 0, so this 3 is set by the level script;
		// Level14Second is checked the same way.
		Assert.Equal (3, car.speed);
		Do ("wait:3", "trigger:stop");
		Assert.False (car.enabled);
		Assert.True (level.target.activeSelf && level.target.GetComponent<Animation> ().IsPlaying ("walk"));
		Assert.Equal (1, level.target.GetComponent<BezierMover> ().speed);
		Do ("shot", "wait:1");
		Assert.Equal (4, level.target.GetComponent<BezierMover> ().speed);
		Assert.True (level.target.GetComponent<Animation> ().IsPlaying ("run"));
		// Two seconds after the shot, the target is hidden, the dummy is shown, and the car is
		// moving again at speed 4.
		Do ("wait:2");
		Assert.False (level.target.activeSelf);
		Assert.True (level.dummy.activeSelf && car.enabled);
		Assert.Equal (4, car.speed);
		Assert.False (Gui.failpanel.activeSelf);
		// With no kill, another 14 s brings the fail panel, and completing at 10 still works after
		// that.
		Do ("wait:14");
		Assert.True (Gui.failpanel.activeSelf);
		AssertCompletesAt (10);
		Scenes.Open ("Level14First");
		// In a fresh run, an over trigger hides the car and fails the level at once.
		Do ("trigger:over");
		Assert.False (((Level14First) Scenes.script).car.activeSelf);
		Assert.True (Gui.failpanel.activeSelf);
	}

	[Fact]
	public void PlayingLevel14Second () {
		Scenes.Open ("Level14Second");
		var level = (Level14Second) Scenes.script;
		var car = level.car.GetComponent<BezierMover> ();
		Assert.Equal (3, car.speed);
		Do ("wait:3", "trigger:stop");
		Assert.False (car.enabled);
		Assert.Equal (1, level.target.GetComponent<BezierMover> ().speed);
		Do ("shot");
		// Unlike the first part, a single shot here sets the target's speed to 6 and the car's to
		// 7 in the same step.
		Assert.Equal (6, level.target.GetComponent<BezierMover> ().speed);
		Assert.Equal (7, car.speed);
		Do ("wait:2");
		Assert.False (level.target.activeSelf);
		Assert.True (level.dummy.activeSelf && car.enabled);
		// Here the over trigger hides the car without failing the level.
		Do ("trigger:over", "wait:20");
		Assert.False (level.car.activeSelf);
		Assert.False (Gui.failpanel.activeSelf || GuiScript.failed);
	}
}
