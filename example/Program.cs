// The start: plays the part that Unity plays in the game. It builds the scene, plays a scripted
// sequence of touches frame by frame and prints what each job of the scripts did.
using System;
using UnityEngine;

// Level 1 costs more than the stars held: the dialog opens, draws its text a frame later, and is
// cancelled.
Scene s = new Scene(1, 80);
Console.WriteLine($"Stars held: {EconomyHandler.TotalStars} (50 on the first run, then as saved)");
Engine.Frame();
Engine.Frame();
Console.WriteLine($"Level 1 costs 80: dialog shown {s.dialog.activeInHierarchy}, time over {GameTimer.isTimeOver}");
Scene.Press(0, 4);
Console.WriteLine($"Cancel tapped: dialog shown {s.dialog.activeInHierarchy}, time over {GameTimer.isTimeOver}");

// Level 2 costs 40, which the stars cover: its item is unlocked.
s = new Scene(2, 40);
s.unlockDialog.SetActive(true);
Engine.Frame();
Scene.Press(0, 3);
Console.WriteLine($"Unlock tapped: item shown {s.item.activeInHierarchy}, stars {EconomyHandler.TotalStars}, unlocked {EconomyHandler.CheckUnLockStatus()}");

// The tool, released short of its target, snaps back; then it is dragged onto the target.
Scene.Drag(-2, 1, 0, 1);
Scene.Lift();
Scene.Frames(0.5f);
Vector3 p = s.tool.transform.position;
Console.WriteLine($"Tool released at 0,1 is back at {p.x},{p.y}");
Scene.Drag(-2, 1, 2, 1);
Console.WriteLine($"Tool on its target: animation shown {s.tool.animObject.activeInHierarchy}, tool shown {s.tool.gameObject.activeInHierarchy}");

Scene.Press(-2, -2);
Console.WriteLine($"Finger on the injection: hint shown {s.tubeHint.activeInHierarchy}");
Scene.Drag(-2, -2, -2, -3.5f);
Console.WriteLine($"Injection in the tube: injected {s.injectActive.activeInHierarchy}, tube on {s.tube.enabled}, injection shown {s.injection.gameObject.activeInHierarchy}");

Scene.Drag(2, -1, 2, -2.5f);
Console.WriteLine($"Finger on the sprayer: gem hint shown {s.gems[0].transform.GetChild(0).gameObject.activeInHierarchy}");
Scene.Frames(1);
Console.WriteLine($"Gems sprayed away: {spryJems.value}");
Scene.Lift();

showMagicParticle.ShowMagicParticle(new Vector3(0, 0, 0), 0.5f, 0);
showMagicParticle.ShowMagicParticle(new Vector3(0, 0, 0), 1f, -1);
for (int i = 0; i < 3; i++) {
	Console.WriteLine($"Particles shown after {i * 0.6f} s: {s.particles[0].activeInHierarchy}, {s.particles[1].activeInHierarchy}");
	Scene.Frames(0.6f);
}

// More than a second has passed: the tattoo has changed.
p = s.tattoo.transform.position;
Console.WriteLine($"Tattoo: sprite {Array.IndexOf(s.sprites, s.tattoo.GetComponent<SpriteRenderer>().sprite)} at {p.x},{p.y}, angle {s.tattoo.transform.eulerAngles.z}");

Console.Write($"Level won with 4 stars left: {EconomyHandler.TotalStars} -> ");
EconomyHandler.IncrementStars(4);
Console.WriteLine(EconomyHandler.TotalStars);

// The leaderboard button signs in and shows the board; enabled again, it reports BestCoins.
ShowLeaderBoard board = s.board.GetComponent<ShowLeaderBoard>();
board.Clicked();
s.board.SetActive(false);
s.board.SetActive(true);
board.Clicked();
