// One test a job, through the scripts as the example wires them, then the rules
// the jobs rest on. They share the engine, the finger and the prefs, so they stay in one class,
// which xunit runs one test at a time.
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class GameTests {
	/// <summary>
	/// Runs before each test: clears the prefs in memory and the timer flag, so every test starts
	/// with no saved keys.
	/// </summary>
	public GameTests () {
		PlayerPrefs.DeleteAll();
		GameTimer.isTimeOver = false;
	}

	[Fact]
	public void StarsAreSeededOnceThenReadAsSaved () {
		// With no saved stars, building a scene seeds 50 and stores them; the second scene reads
		// back the saved 70.
		new Scene(1, 0);
		Assert.Equal(50, PlayerPrefs.GetInt("TotalStars"));
		EconomyHandler.TotalStars = 70;
		EconomyHandler.SetStars();
		new Scene(1, 0);
		Assert.Equal(70, EconomyHandler.TotalStars);
	}

	[Fact]
	public void RewardIsTenAStar () {
		new Scene(1, 0);
		// The 50 seeded stars plus 3 × 10 give 80.
		EconomyHandler.IncrementStars(3);
		Assert.Equal(80, PlayerPrefs.GetInt("TotalStars"));
	}

	[Fact]
	public void LevelCostingMoreThanHeldIsLocked () {
		PlayerPrefs.SetInt("TotalStars", 10);
		Scene s = new Scene(3, 30);
		// The dialog opens on the first frame and sets its text on the next; a cost of 30 less the
		// 10 held gives 20.
		Engine.Frame();
		Engine.Frame();
		Assert.True(s.dialog.activeInHierarchy);
		Assert.True(GameTimer.isTimeOver);
		Assert.Equal("Earn 20 more Stars\nTo Play this Level", s.dialog.GetComponent<textNeedtoPlayPreviousDlg>().text);
	}

	[Fact]
	public void SavedUnlockKeyKeepsTheLevelOpen () {
		PlayerPrefs.SetInt("TotalStars", 10);
		// A saved Scene3 key keeps level 3 open though only 10 stars are held; Diffrence then
		// carries the full cost, 30.
		PlayerPrefs.SetInt("Scene3", 1);
		Scene s = new Scene(3, 30);
		Engine.Frame();
		Assert.False(s.dialog.activeInHierarchy);
		Assert.Equal(30, textUnlockItem.Diffrence);
	}

	[Fact]
	public void UnlockTakesTheCostAndSavesTheKey () {
		Scene s = new Scene(2, 40);
		s.unlockDialog.SetActive(true);
		// Set first so the test shows that unlocking clears it; the 50 seeded stars less the 40
		// cost leave 10.
		GameTimer.isTimeOver = true;
		Engine.Frame();
		// The press lands on the unlock button, a 1-unit collider at 0,3.
		Scene.Press(0, 3);
		Assert.True(s.item.activeInHierarchy);
		Assert.False(s.unlockButton.activeSelf);
		Assert.False(s.unlockDialog.activeInHierarchy);
		Assert.False(GameTimer.isTimeOver);
		Assert.Equal(10, PlayerPrefs.GetInt("TotalStars"));
		Assert.True(EconomyHandler.CheckUnLockStatus());
	}

	[Fact]
	public void CancelClosesTheDialog () {
		PlayerPrefs.SetInt("TotalStars", 10);
		Scene s = new Scene(1, 30);
		Engine.Frame();
		Scene.Press(0, 4);
		Assert.False(s.dialog.activeInHierarchy);
		Assert.False(GameTimer.isTimeOver);
	}

	[Fact]
	public void ToolDraggedOntoItsTargetTurnsIntoItsAnimation () {
		Scene s = new Scene(1, 0);
		// Dragging by +1 moves the tool from -2 to -1; the finger never touches the sprayer, so it
		// stays undetected.
		Scene.Drag(-2.3f, 1, -1.3f, 1);
		Assert.Equal(-1f, s.tool.transform.position.x, 3);
		Assert.Equal(1.2f, s.tool.transform.localScale.x);
		Assert.True(s.tool.arrow.activeInHierarchy);
		Assert.Equal("stop", s.tool.GetComponent<Animator>().trigger);
		Assert.True(s.tool.GetComponent<AudioSource>().isPlaying);
		Assert.True(AppController.tapSound.isPlaying);
		Assert.False(s.sprayer.detected);
		// The second drag starts where the tool now is and ends on the target at 2,1.
		Scene.Drag(-1, 1, 2, 1);
		Assert.True(s.tool.animObject.activeInHierarchy);
		Assert.False(s.tool.gameObject.activeInHierarchy);
		Assert.False(s.tool.arrow.activeInHierarchy);
	}

	[Fact]
	public void ToolReleasedAwayFromItsTargetSnapsBack () {
		Scene s = new Scene(1, 0);
		Scene.Drag(-2, 1, 0, 1);
		Scene.Lift();
		Assert.False(s.tool.arrow.activeInHierarchy);
		Assert.Equal(1f, s.tool.transform.localScale.x);
		// Twenty frames bring the released tool back to -2.
		Scene.Frames(20f / 60);
		Assert.Equal(-2f, s.tool.transform.position.x, 3);
	}

	[Fact]
	public void InjectionPushedIntoTheTube () {
		Scene s = new Scene(1, 0);
		Scene.Press(-2, -2);
		Assert.True(s.tubeHint.activeInHierarchy);
		// Moving the injection 1.5 down takes its needle from -2.8 to -4.3, inside the tube.
		Scene.Drag(-2, -2, -2, -3.5f);
		Assert.True(s.injectActive.activeInHierarchy);
		Assert.False(s.tube.enabled);
		Assert.False(s.tube.GetComponent<Collider2D>().enabled);
		Assert.False(s.tubeHint.activeInHierarchy);
		Assert.False(s.injection.gameObject.activeInHierarchy);
	}

	[Fact]
	public void InjectionOfAnotherTaskChangesNothing () {
		Scene s = new Scene(1, 0);
		// Task 1 does not match the current task number, 0, so the tube ignores the injection and
		// shows no hint.
		s.injection.MyTaskNumber = 1;
		Scene.Drag(-2, -2, -2, -3.5f);
		Assert.False(s.injectActive.activeInHierarchy);
		Assert.True(s.tube.enabled);
		Assert.False(s.tubeHint.activeInHierarchy);
	}

	[Fact]
	public void GemsUnderTheNozzleAreSprayedAway () {
		Scene s = new Scene(1, 0);
		// The nozzle ends at -3.3 over both gems, which a second of spraying removes.
		Scene.Drag(2, -1, 2, -2.5f);
		Assert.True(s.gems[0].transform.GetChild(0).gameObject.activeInHierarchy);
		Scene.Frames(1);
		Assert.False(s.gems[1].gameObject.activeInHierarchy);
		Assert.Equal(2, spryJems.value);
	}

	[Fact]
	public void ParticleShowsThenHidesAfterItsDelay () {
		Scene s = new Scene(1, 0);
		// Index 1 with the default delay, then index 0 with 0.5 s: after 0.6 s only particle 0 is
		// off, and after 1.1 s both are.
		showMagicParticle.ShowMagicParticle(new Vector3(1, 2, 0), 1);
		Assert.Equal(2f, s.particles[1].transform.position.y);
		showMagicParticle.ShowMagicParticle(new Vector3(3, 0, 0), 0.5f, 0);
		Assert.True(s.particles[0].activeInHierarchy);
		Assert.Equal(3f, s.particles[0].transform.position.x);
		Scene.Frames(0.6f);
		Assert.False(s.particles[0].activeInHierarchy);
		Assert.True(s.particles[1].activeInHierarchy);
		Scene.Frames(0.5f);
		Assert.False(s.particles[1].activeInHierarchy);
		// Without an index, some particle still shows at the given point.
		showMagicParticle.ShowMagicParticle(new Vector3(5, 0, 0), 1f);
		Assert.Contains(s.particles, p => p.activeInHierarchy && p.transform.position.x == 5);
		showMagicParticle.ShowMagicParticle(new Vector3(6, 0, 0));
		Assert.Contains(s.particles, p => p.activeInHierarchy && p.transform.position.x == 6);
	}

	[Fact]
	public void ParticleCallsOutOfRangeOrTooEarlyDoNotThrow () {
		Scene s = new Scene(1, 0);
		// Neither an index past the array nor an unset particle array throws.
		showMagicParticle.ShowMagicParticle(new Vector3(0, 0, 0), 9);
		Assert.Contains(s.particles, p => p.activeInHierarchy);
		showMagicParticle.particleStatic = null;
		showMagicParticle.ShowMagicParticle(new Vector3(0, 0, 0));
	}

	[Fact]
	public void TattooChangesEverySecond () {
		Scene s = new Scene(1, 0);
		s.tattoo.transform.eulerAngles = new Vector3(0, 0, -1);
		// No sprite after 0.9 s; after 1.1 s one of the two is set, and the tattoo is moved and
		// turned, its angle leaving the -1 set here.
		Scene.Frames(0.9f);
		Assert.Null(s.tattoo.GetComponent<SpriteRenderer>().sprite);
		Scene.Frames(0.2f);
		Transform t = s.tattoo.transform;
		Assert.Contains(s.tattoo.GetComponent<SpriteRenderer>().sprite, s.sprites);
		Assert.InRange(t.position.x, -0.74f, 0.87f);
		Assert.InRange(t.position.y, 0.88f, 2.29f);
		Assert.InRange(t.eulerAngles.z, 0f, 180f);
	}

	[Fact]
	public void LeaderboardSignsInAndGetsBestCoins () {
		// A fresh platform keeps other tests' scores out; switching the board off and on again is
		// what reports BestCoins.
		PlayGamesPlatform.Instance = new PlayGamesPlatform();
		PlayerPrefs.SetInt("BestCoins", 120);
		Scene s = new Scene(1, 0);
		s.board.GetComponent<ShowLeaderBoard>().Clicked();
		Assert.True(Social.localUser.authenticated);
		s.board.SetActive(false);
		s.board.SetActive(true);
		Assert.Equal(120, PlayGamesPlatform.Instance.scores["YOUR_LEADERBOARD_ID"]);
	}
}
