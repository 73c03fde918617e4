/*
 * Runs an online high-score panel. OnGUI draws it only while the shared VarBufferScr sets
 * DisplayHiscores, and it offers login or register fields, or a Publish button once logged in.
 * Each button starts a coroutine that posts a form, waits for the reply and writes a status or the
 * server's text into myText, which the label draws. A successful login or registration marks
 * bfcar1 as logged in, saves the name and a login flag to PlayerPrefs for Start to restore later,
 * and then reloads the score list.
 */
using UnityEngine;
using System.Collections;

public class HS1Controller: MonoBehaviour {

	public VarBufferScr bfcar1;

	private string secretKey = "mySecretKey";
	private string GETScoreUrl = "http://scores.example/unity/GETscore.php";
	private string highscoreUrl = "http://scores.example/unity/score.php";
	private string ClearcoreUrl = "http://scores.example/unity/Clear.php";
	private string addplayerUrl = "http://scores.example/unity/addplayer.php";
	private string loginUrl = "http://scores.example/unity/login.php";


	private int score1=5;
	private string playName = string.Empty;
	private string myText = string.Empty;
	private string data1 = "Enter Name";
	private string data2 = "Enter Password";
	private bool scoresLoaded1;
	
	void Start () {
	
		// PlayerPrefs.GetInt returns 0 for a missing key, so on a first run the player stays
		// logged out.
		if(PlayerPrefs.GetInt("Login")==1){bfcar1.LogedIn=true;bfcar1.playerName1=PlayerPrefs.GetString("playerName");}
	}

	/// <summary>
	/// Only the exact reply "OK" counts as success; any other body is shown as an existing player.
	/// A network error shows its message and leaves the login state alone.
	/// </summary>
	IEnumerator addplayer ( string name , string password  ){
		WWWForm form = new WWWForm();
		form.AddField("playerName", name);
		form.AddField("password", password);
		WWW download = new WWW(addplayerUrl, form);
			// Set before the yield so the label shows this status while the request is in flight.
			myText="NewPlayer";
			yield return download;
			if (download.error != null) { myText = download.error; yield break; }
			if (download.text=="OK"){ bfcar1.LogedIn=true;bfcar1.playerName1=name;
				myText="New Player "+name+" has been created!";StartCoroutine(getScores());
				PlayerPrefs.SetString("playerName", name);
				PlayerPrefs.SetInt("Login", 1);
				
				}
			else myText="Player already created";

	}
	
	/// <summary>
	/// Only three reply strings are recognised; any other body leaves myText at "Try to Login" and
	/// the player logged out.
	/// </summary>
	IEnumerator login ( string name , string password  ){
		WWWForm form = new WWWForm();
		form.AddField("playerName", name);
		form.AddField("password", password);
		WWW download = new WWW(loginUrl, form);
			myText="Try to Login";
			yield return download;
			if (download.error != null) { myText = download.error; yield break; }
			if (download.text=="keyx1"){ bfcar1.LogedIn=true;bfcar1.playerName1=name;
				myText="You Logged In, "+name+"!";StartCoroutine(getScores());
				PlayerPrefs.SetString("playerName", name);
				PlayerPrefs.SetInt("Login", 1);
				}
			if (download.text=="keyy2") myText="password incorrect!";
			if (download.text=="keyz3") myText="Player not exist";

	}
	
	
	
	/// <summary>
	/// The "ok" status lasts only until the getScores started here overwrites myText.
	/// </summary>
	IEnumerator postScore (string name, string difficultyx1, int score2){
		WWWForm form = new WWWForm();
		form.AddField("playerName", name);
		form.AddField("difficulty", difficultyx1);
		form.AddField("score", score2);
		WWW download = new WWW(highscoreUrl, form);
		
		myText="Send Scores";
		yield return download;
		if (download.error != null) { myText = download.error; yield break; }
		myText="ok";
		StartCoroutine(getScores());
	}
			
	IEnumerator getScores(){
		myText="Loading Scores";
		WWW hs_get = new WWW(GETScoreUrl);
		yield return hs_get;
		if (hs_get.error != null) { myText = hs_get.error; yield break; }
		// Replaced on the next line, so the label ends up showing the raw response body.
		myText="ok";
		
		myText = hs_get.text;
	}

	/// <summary>
	/// OnGUI can run several times per frame, so scoresLoaded1 makes the first load start once; it
	/// is never reset here.
	/// </summary>
	void OnGUI () {
		if(!bfcar1.DisplayHiscores) return;
		if(!scoresLoaded1){ scoresLoaded1 = true; StartCoroutine(getScores()); }
		GUI.Label(new Rect(650, 40, 360, 300), myText);
		// Logged-out players get the two text fields; otherwise Publish is drawn only while
		// nofinish is 0, because && skips the GUI.Button call.
		if(!bfcar1.LogedIn){
			data1 = GUI.TextField(new Rect(650, 350, 200, 25), data1);
			data2 = GUI.TextField(new Rect(650, 380, 200, 25), data2);
			if(GUI.Button(new Rect(650, 410, 95, 30), "Login")) StartCoroutine(login(data1, data2));
			if(GUI.Button(new Rect(755, 410, 95, 30), "Register")) StartCoroutine(addplayer(data1, data2));
		}
		else if(bfcar1.nofinish==0 && GUI.Button(new Rect(650, 350, 200, 30), "Publish")) StartCoroutine(postScore(bfcar1.playerName1, bfcar1.difficulty2, bfcar1.scorex1));
	}

	/// <summary>
	/// Writes to the GameObject's GUIText rather than myText, so its status never reaches the OnGUI
	/// label.
	/// </summary>
	IEnumerator ClearScores(){
		this.gameObject.guiText.text = "Clearing Scores";
		WWW hs_get = new WWW(ClearcoreUrl);
		yield return hs_get;		
		this.gameObject.guiText.text = "ok";
	}
	
}
