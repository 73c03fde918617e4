/*
 * Keeps the speed cap and achievement flags that follow from the player level, and vote counters
 * stored per player in PlayerPrefs. It also hands a ride over to the replay: ReplayDump saves
 * Rec1's ride string under ReplayRide unless IsReplayDump is 1, sets ReplayDump to 1 and loads
 * level 1.
 */
using UnityEngine;

// Player level, achievements, votes and the replay dump, behind VarBufferScr.vb2.
public class MultiLoader : MonoBehaviour {
	public ScrRecord Rec1;
	public int current_Player_level = 1;
	public float maxvelocity = 1;
	public int SkyWalker;
	public int FilmDirector;
	public float ScreenScale = 1;
	public int votes_left = 1;
	public int insane_left = 1;
	public int vote1;
	public int finishtrig;
	public int nofinish;
	public bool DisplayHiscoresExt;
	public float timer1;

	void Update () {
		ScreenScale = Screen.height / 768f;
	}

	public void SetMaxvelocityAndAchivments(){
		// Each level adds a tenth, e.g. level 3 gives 1.3; from level 7 on, the clamp holds it at
		// 1.7.
		maxvelocity = Mathf.Clamp(1 + 0.1f * current_Player_level, 1, 1.7f);
		SkyWalker = current_Player_level >= 5 ? 1 : 0;
		FilmDirector = current_Player_level >= 10 ? 1 : 0;
	}

	public void UploadVote(){
		if(votes_left <= 0) return;
		votes_left--;
		string key = "Player" + vote1 + "_votes";
		PlayerPrefs.SetInt(key, PlayerPrefs.GetInt(key) + 1);
	}

	public void UploadInsane(){
		if(insane_left <= 0) return;
		insane_left--;
		string key = "Player" + vote1 + "_insane";
		PlayerPrefs.SetInt(key, PlayerPrefs.GetInt(key) + 1);
	}

	public void ReplayDump(){
		if(PlayerPrefs.GetInt("IsReplayDump")!=1) PlayerPrefs.SetString("ReplayRide", Rec1.state1.Save());
		PlayerPrefs.SetInt("ReplayDump", 1);
		Application.LoadLevel(1);
	}
}
