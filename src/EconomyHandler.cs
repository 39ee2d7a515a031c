/*
 * Tracks a star balance and per-level unlock flags, both saved in PlayerPrefs, and gates each
 * level on a star cost. Start compares the level's cost with the static TotalStars. If the level
 * is not unlocked and the player is short, it shows a dialog with the shortfall and stops the
 * timer. Otherwise it hands the full cost to the unlock text. TotalStars is only loaded from
 * storage by GetStars. The static ecHandler points at the latest started instance, and UnloackItem
 * reads its cost, so Start must run first.
 */
using UnityEngine;

public class EconomyHandler : MonoBehaviour {
    public static int TotalStars;
    public GameObject PlayPreviosSceneDialog;
    public int RequirdStarsInScene;
   	public const string KeyName = "Scene";
   	 // create static instance of custom scripts, to refer in all classes 
   	public static EconomyHandler ecHandler ;
	

	// Use this for initialization
	void Start () {
		ecHandler = GetComponent<EconomyHandler>();
		// An unlock flag skips the gate even when stars are short; e.g. with a cost of 30 and 20
		// stars on a locked level, the dialog shows a shortfall of 10.
		if(ecHandler.RequirdStarsInScene > TotalStars && ! PlayerPrefs.HasKey(KeyName+Application.loadedLevel)){
			textNeedtoPlayPreviousDlg.Diffrence = RequirdStarsInScene - TotalStars;
			GameTimer.isTimeOver = true;
			PlayPreviosSceneDialog.SetActive(true);
		}else{
			textUnlockItem.Diffrence = RequirdStarsInScene;
		}
	}
	public static bool CheckUnLockStatus(){
		if(PlayerPrefs.HasKey(KeyName+Application.loadedLevel))
			return true;
		return false;
	}
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// The first call with no saved balance seeds 50 stars and saves them, so later calls read that
	/// value back.
	/// </summary>
	public static int GetStars(){
		TotalStars = 0 ;
		if(PlayerPrefs.HasKey("TotalStars")){
			TotalStars = PlayerPrefs.GetInt("TotalStars");
		}else{
			TotalStars = 50;
			PlayerPrefs.SetInt("TotalStars",50);
			PlayerPrefs.Save();
		}
		return TotalStars ;
	}
	public static void SetStars(){
		PlayerPrefs.SetInt("TotalStars",TotalStars);
		PlayerPrefs.Save();
	}
	/// <summary>
	/// Each remaining star is worth 10; e.g. 3 remaining stars add 30 and the new total is saved at
	/// once.
	/// </summary>
	public static void IncrementStars(int remainingStars){
		TotalStars += remainingStars*10;
		SetStars();
	}
	public static void UnloackItem(int sceneNumber) {
		
		// For example, 50 stars and a cost of 30 leave 20. The scene flag is written so later
		// Starts in that level skip the dialog.
		TotalStars -= ecHandler.RequirdStarsInScene;
		PlayerPrefs.SetInt(KeyName+sceneNumber.ToString(),1);
		SetStars();
	}
}
