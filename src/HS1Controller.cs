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
	
	void Start () {
	
		if(PlayerPrefs.GetInt("Login")==1){bfcar1.LogedIn=true;bfcar1.playerName1=PlayerPrefs.GetString("playerName");}
	}

	IEnumerator addplayer ( string name , string password  ){
		WWWForm form = new WWWForm();
		form.AddField("playerName", name);
		form.AddField("password", password);
		WWW download = new WWW(addplayerUrl, form);
			myText="NewPlayer";
			yield return download;
			if (download.text=="OK"){ bfcar1.LogedIn=true;bfcar1.playerName1=name;
				myText="New Player "+name+" has been created!";StartCoroutine(getScores());
				PlayerPrefs.SetString("playerName", name);
				PlayerPrefs.SetInt("Login", 1);
				
				}
			else myText="Player already created";

	}
	
	IEnumerator login ( string name , string password  ){
		WWWForm form = new WWWForm();
		form.AddField("playerName", name);
		form.AddField("password", password);
		WWW download = new WWW(loginUrl, form);
			myText="Try to Login";
			yield return download;
			if (download.text=="keyx1"){ bfcar1.LogedIn=true;bfcar1.playerName1=name;
				myText="You Logged In, "+name+"!";StartCoroutine(getScores());
				PlayerPrefs.SetString("playerName", name);
				PlayerPrefs.SetInt("Login", 1);
				}
			if (download.text=="keyy2") myText="password incorrect!";
			if (download.text=="keyz3") myText="Player not exist";

	}
	
	
	
	IEnumerator postScore (string name, string difficultyx1, int score2){
		WWWForm form = new WWWForm();
		form.AddField("playerName", name);
		form.AddField("difficulty", difficultyx1);
		form.AddField("score", score2);
		WWW download = new WWW(highscoreUrl, form);
		
		myText="Send Scores";
		yield return download;
		myText="ok";
		StartCoroutine(getScores());
	}
			
	IEnumerator getScores(){
		myText="Loading Scores";
		WWW hs_get = new WWW(GETScoreUrl);
		yield return hs_get;
		myText="ok";
		
		myText = hs_get.text;
	}

	IEnumerator ClearScores(){
		this.gameObject.guiText.text = "Clearing Scores";
		WWW hs_get = new WWW(ClearcoreUrl);
		yield return hs_get;		
		this.gameObject.guiText.text = "ok";
	}
	
}
