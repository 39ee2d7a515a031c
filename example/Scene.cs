// The game's scene, built in code as Unity would load it: blank objects that carry the scripts of
// src/, wired as the scripts expect, and the finger that plays on them. The tests share it.
using UnityEngine;

/// <summary>
/// Building a Scene clears the engine first, so each new Scene replaces the last; its public fields
/// hand the built objects to the example and the tests.
/// </summary>
public class Scene {
	public GameObject dialog, unlockDialog, unlockButton, item, target, injectActive, tubeHint, tattoo, board;
	public TourchDrag tool, sprayer;
	public InjectionDraging injection;
	public TubeBound tube;
	public spryJems[] gems = new spryJems[2];
	public GameObject[] particles = new GameObject[2];
	public Sprite[] sprites = { new Sprite(), new Sprite() };

	public Scene (int level, int cost) {
		Engine.Clear();
		Application.loadedLevel = level;
		GUISkin skin = new GUISkin { customStyles = new[] { new GUIStyle() } };
		GameObject game = Make("Game", 0, 0);
		game.AddComponent<AudioSource>();
		// Added before EconomyHandler, so adding it loads the stars at once, well before any Start
		// runs on the first frame.
		game.AddComponent<AppController>();
		EconomyHandler economy = game.AddComponent<EconomyHandler>();
		economy.RequirdStarsInScene = cost;
		economy.PlayPreviosSceneDialog = dialog = Make("Dialog", 0, 4);
		dialog.AddComponent<textNeedtoPlayPreviousDlg>().bubbleStyle = skin;
		Make("Cancel", 0, 4, dialog, 1).AddComponent<dlgCancel>().dlg = dialog;
		// Hidden only after its scripts and child are added, so their Awake has already run;
		// showing it later only calls OnEnable again.
		Hide(dialog);

		unlockDialog = Make("UnlockDialog", 0, 3);
		unlockDialog.AddComponent<textUnlockItem>().bubbleStyle = skin;
		unlockButton = Make("UnlockButton", 0, 3, unlockDialog, 1);
		DlgUnlockItem unlock = unlockButton.AddComponent<DlgUnlockItem>();
		unlock.dlg = unlockDialog;
		unlock.thisBtn = unlockButton;
		unlock.GameItem = item = Hide(Make("Item", 0, 3));
		Hide(unlockDialog);

		tool = Tool<TourchDrag>("Tool", -2, 1, target = Make("Target", 2, 1, null, 1));
		// The scale the tool takes while held: the tests read 1.2 from localScale.x during a drag
		// and 1 after release.
		tool.x = tool.y = 1.2f;
		// Shelf lies far outside the camera's 6 by 10 unit view, so the injection and sprayer,
		// which take it as their target, are never dragged onto it.
		GameObject shelf = Make("Shelf", 100, 100, null, 1);
		injection = Tool<InjectionDraging>("Injection", -2, -2, shelf);
		tube = Make("Tube", -2, -4.3f, null, 1).AddComponent<TubeBound>();
		// The needle hangs 0.8 below the injection: dragging the injection from -2 to -3.5 brings
		// it to -4.3, the tube's centre.
		tube.other = Make("Needle", -2, -2.8f, injection.gameObject, 0.4f);
		tube.injectActive = injectActive = Hide(Make("InjectActive", -2, -4.3f));
		tube.hint = tubeHint = Hide(Make("Hint", -2, -3.5f));

		sprayer = Tool<TourchDrag>("Sprayer", 2, -1, shelf);
		// The nozzle is likewise 0.8 below the sprayer, so a drag from -1 to -2.5 puts it at -3.3,
		// the row of both gems.
		GameObject nozzle = Make("Nozzle", 2, -1.8f, sprayer.gameObject, 0.4f);
		for (int i = 0; i < 2; i++) {
			GameObject gem = Make("Gem" + i, 1.9f + 0.2f * i, -3.3f, null, 1);
			Hide(Make("GemHint" + i, 2, -2.5f, gem));
			gems[i] = gem.AddComponent<spryJems>();
			gems[i].other = nozzle;
		}

		showMagicParticle magic = Make("Magic", 0, 0).AddComponent<showMagicParticle>();
		for (int i = 0; i < 2; i++) {
			particles[i] = Make("Particle" + i, 0, 0);
			particles[i].AddComponent<deactiveParticle>();
			Hide(particles[i]);
		}
		magic.particle = particles;

		tattoo = Make("Tattoo", 5, 5);
		tattoo.AddComponent<SpriteRenderer>();
		tattoo.AddComponent<tatoos>().sp = sprites;
		board = Make("Board", 0, -4.5f);
		board.AddComponent<ShowLeaderBoard>();
	}

	/// <summary>
	/// Position is set before the parent, and the parent setter keeps world position, so x and y
	/// are world units; only a positive size adds a collider.
	/// </summary>
	static GameObject Make (string name, float x, float y, GameObject parent = null, float size = 0) {
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, y, 0);
		if (parent)
			g.transform.parent = parent.transform;
		if (size > 0)
			g.AddComponent<Collider2D>().size = new Vector2(size, size);
		return g;
	}
	static GameObject Hide (GameObject g) {
		g.SetActive(false);
		return g;
	}
	/// <summary>
	/// AudioSource and Animator go on before T, so they exist when adding T wakes it; the arrow
	/// sits one unit above the tool, and both extras start hidden.
	/// </summary>
	static T Tool<T> (string name, float x, float y, GameObject other) where T : TourchDrag, new() {
		GameObject g = Make(name, x, y, null, 1);
		g.AddComponent<AudioSource>();
		g.AddComponent<Animator>();
		T drag = g.AddComponent<T>();
		drag.other = other;
		drag.arrow = Hide(Make(name + "Arrow", x, y + 1));
		drag.animObject = Hide(Make(name + "Done", x, y));
		return drag;
	}

	// The finger, in world units; each step is one frame.
	static Vector2 At (float x, float y) { return Camera.main.WorldToScreenPoint(new Vector3(x, y, 0)); }
	public static void Press (float x, float y) {
		Input.Press(At(x, y));
		Engine.Frame();
	}
	/// <summary>
	/// Eleven frames: the press, then ten equal steps, so from -2 to 0 the finger passes -1.8, -1.6
	/// and on; it stays down until Lift.
	/// </summary>
	public static void Drag (float x, float y, float toX, float toY) {
		Press(x, y);
		for (int i = 1; i <= 10; i++) {
			Input.Move(At(x + (toX - x) * i / 10, y + (toY - y) * i / 10));
			Engine.Frame();
		}
	}
	public static void Lift () {
		Input.Lift();
		Engine.Frame();
	}
	/// <summary>
	/// About seconds × 60 frames of 1/60 s each.
	/// </summary>
	public static void Frames (float seconds) {
		for (float t = 0; t < seconds; t += 1f / 60)
			Engine.Frame();
	}
}
