//-------------------------BUFFER ZONE---------------------

using UnityEngine;
/// <summary>
/// Shared state for the other scripts. Update copies values each frame into the ScrRecord found in
/// Start and into the MultiLoader, and public methods forward settings and actions to them.
/// </summary>
public class VarBufferScr : MonoBehaviour {
	public float var1;
	public float var2;
	public int spownpos1 = 1;
	public int oldspownpos1 = 1;
	public float playerfinishtime ;	
	public float oldplayerfinishtime;
	public int nofile;
	public bool crashed1=false;
	public bool loaded1=false;
	/// <summary>
	/// Resolved in Start from ScrPlayvb1; Update and the Set methods use it, so ScrPlayvb1 must
	/// carry a ScrRecord.
	/// </summary>
	private ScrRecord vb1;
	public ScrPlay vb1Play;
	public GameObject ScrPlayvb1;
	public MultiLoader vb2;
	public MouseLook vb3;
	public MouseLook vb4;
	public CamReplay vbCamReplay;
	public DynamicObjects vbBox1;
	public lookAt_smooth VievCamScript;
	public Transform[] ViewLink;
	public HBarLook RH1;
	public float Alpha;
	public float fork_spring1 =100f;
	public float fork_damping1 =1f;
	public SixenseHandController RHHand1;
	public SixenseHandController RHHand2;
	public Transform outpos1;
	public Transform FPSpos1;
	public int out1;
	public bool walk;
	public float vibro1;
	public float vibro2;
	public bool showcameras =false;
	public float ScreenScale =1;
	/// <summary>
	/// Computed in Update after finishtrig becomes 1 and read by HS1Controller when publishing.
	/// </summary>
	public int scorex1;
	public int difficulty1;
	public string difficulty2 = string.Empty;
	public int secret1;
	public int dividerx1 =1;
	public int multiplierx1 =1;
	public int main_start_lockerx1;
	public int finishtrig;
	/// <summary>
	/// SetNofinish sets this to 1 and nothing here resets it; while it is 1 Update skips the score
	/// and HS1Controller hides Publish.
	/// </summary>
	public int nofinish;
	public float timer1;
	public int setstop;
	public bool DisplayHiscores;
	public bool DisplayPublish;
	public bool DisplayRegister;
	public bool LogedIn;
	public string playerName1 = string.Empty;
	
	public float debug1;
	public float bunny =0;
	public bool twodmode =false;
	public bool setmoviemode =false;
	public bool moviemode =false;
	public bool ReplayMode =false;
	public bool ReplayModeIsSet = false;
	public int ReplayModeCamPlace = 0;
	public GameObject PlayerRE;
	
	public int votes_left;
	
	public int insane_left;
	
	
	
	public int SkyWalker;
	public int FilmDirector;
	public int current_Player_level = 1;
	public float maxvelocity =0.01f;
	/// <summary>
	/// Start overwrites these defaults from PlayerPrefs, and GetString returns an empty string for
	/// a missing key.
	/// </summary>
	public string[] playerNames1 = new string[] {"Player1", "Player2 olololo!!!!", "Player3 lalalalfokdfdgjbdgjbdfrrrrreee", "Player4"};
	public string[] replayNames1 = new string[] {"r1", "r2", "r3", "r4"};
	/// <summary>
	/// Slot i holds the value stored under the Player(i+1) keys read in Start.
	/// </summary>
	public int[] votes = new int[4];
	public int[] insane = new int[4];
	
	public int ccam = 1;
	
	// Privacy / Options

public bool bool_test1;
public float CamTurn;
public float haldle_sens1=1;
public float haldle_sens2=5;
public bool grass_dynamics=true;
public bool back_sens_x2;
public bool save_cam_num;
public bool CLock=true;
public bool RHydra = true;
public GameObject RHydraInput;

public DepthOfFieldScatter dofLeft;
public DepthOfFieldScatter dofRight;
public DepthOfFieldScatter dof1;

public bool DOF = true;

public Easyflow MBlurLeft;
public Easyflow MBlurRight;
public Easyflow MBlur1;

public bool MBlur = true;

public bool Opponent;
public GameObject OpponentCar;

public bool DynamicO;
public GameObject DynamicObjects1;

public bool Tut1O;
public GameObject Tut1;

public bool PedalOn;

public bool FPSCollide;
public float FPSVelocity;

public bool FPSOnFly;
public bool FPSGoodLanding;
public float maxWvelocity;
public bool AutoGetOut;
public GameObject JumpStones;

public GameObject Helmet1;
public GameObject Helmet2;
public Camera HelmetCamera;
public bool Helmet;

	
/// <summary>
/// vb1 must be looked up first, because it is the target of every later Update and Set call.
/// </summary>
void Start () {
 
 vb1 = ScrPlayvb1.GetComponent(typeof(ScrRecord)) as ScrRecord;


playerNames1[0]=PlayerPrefs.GetString("Player1_name");
playerNames1[1]=PlayerPrefs.GetString("Player2_name");
playerNames1[2]=PlayerPrefs.GetString("Player3_name");
playerNames1[3]=PlayerPrefs.GetString("Player4_name");

votes[0]=PlayerPrefs.GetInt("Player1_votes");
votes[1]=PlayerPrefs.GetInt("Player2_votes");
votes[2]=PlayerPrefs.GetInt("Player3_votes");
votes[3]=PlayerPrefs.GetInt("Player4_votes");
insane[0]=PlayerPrefs.GetInt("Player1_insane");
insane[1]=PlayerPrefs.GetInt("Player2_insane");
insane[2]=PlayerPrefs.GetInt("Player3_insane");
insane[3]=PlayerPrefs.GetInt("Player4_insane");


// The stored level goes to the MultiLoader before SetMaxvelocityAndAchivments so that the call
// uses it.
current_Player_level = PlayerPrefs.GetInt("Player_level");
vb2.current_Player_level = current_Player_level;
vb2.SetMaxvelocityAndAchivments();
maxvelocity= vb2.maxvelocity;
maxvelocity= 1.7f;



// The ReplayDump flag is cleared as soon as it is read, so only the next load after it is set
// starts in replay mode; IsReplayDump records which kind of load this was.
if(PlayerPrefs.GetInt("ReplayDump")==1) { ReplayMode=true; PlayerRE.SetActive(true); PlayerPrefs.SetInt("ReplayDump", 0); setstop=1; moviemode=true; PlayerPrefs.SetInt("IsReplayDump", 1);}
else{ PlayerRE.SetActive(false); ReplayMode=false;PlayerPrefs.SetInt("ReplayDump", 0); PlayerPrefs.SetInt("IsReplayDump", 0); }

// Options are stored as 1 for on and 2 for off. A missing key reads 0 and falls through to off,
// and each On or Off method writes its value back, so after Start the key holds 1 or 2.
if(PlayerPrefs.GetInt("DOF")==1) DOFon(); 
else if(PlayerPrefs.GetInt("DOF")==2) DOFoff();
else DOFoff();

if(PlayerPrefs.GetInt("MBlur")==1) MBlurOn(); 
else if(PlayerPrefs.GetInt("MBlur")==2) MBlurOff();
else MBlurOff();

if(PlayerPrefs.GetInt("Opponent")==1) OpponentOn(); 
else if(PlayerPrefs.GetInt("Opponent")==2) OpponentOff();
else OpponentOff();

if(PlayerPrefs.GetInt("DynamicO")==1) DynamicObjectsON(); 
else if(PlayerPrefs.GetInt("DynamicO")==2) DynamicObjectsOFF();
else DynamicObjectsOFF();

if(PlayerPrefs.GetInt("Tut1")==1) Tut1ON(); 
else if(PlayerPrefs.GetInt("Tut1")==2) Tut1OFF();
else Tut1OFF();

if(PlayerPrefs.GetInt("PedalOn")==1) PedalON(); 
else if(PlayerPrefs.GetInt("PedalOn")==2) PedalOFF();
else PedalOFF();


if(PlayerPrefs.GetInt("RHydra")==1) RHydraON(); 
else if(PlayerPrefs.GetInt("RHydra")==2) RHydraOFF();
else RHydraOFF();

// This option has no helper method and is not written back here, so a missing key stays missing.
if(PlayerPrefs.GetInt("RiftWings")==1) 
	{ AutoGetOut = true; JumpStones.SetActive(true);}
else if(PlayerPrefs.GetInt("RiftWings")==2) 
	{ AutoGetOut = false; JumpStones.SetActive(false);}
else
	{ AutoGetOut = false; JumpStones.SetActive(false);}
	
	if(PlayerPrefs.GetInt("Helmet")==1) HelmetON(); 
else if(PlayerPrefs.GetInt("Helmet")==2) HelmetOFF();
else HelmetOFF();	

// These two flags are stored as 1 or 0, unlike the 1 or 2 options above.
showcameras = PlayerPrefs.GetInt("ShowCameras")==1;
save_cam_num = PlayerPrefs.GetInt("save_cam_num")==1;

}
	
/// <summary>
/// Pulls values from RH1, the MultiLoader and the ScrPlay, then pushes settings into the ScrRecord
/// and timing and finish state into the MultiLoader.
/// </summary>
void Update () {
	
Alpha = RH1.Alpha;

ScreenScale = vb2.ScreenScale;
	
crashed1 = vb1Play.crashed1;

// The timer runs only while finishtrig is 0, so it freezes at the finish.
if(finishtrig==0) timer1+=Time.deltaTime;
// Integer maths: with difficulty1 3, secret1 2, multiplierx1 4 and dividerx1 3, (3+2)*4/3 gives 6
// after truncation. A dividerx1 of 0 throws DivideByZeroException. The score is recomputed every
// frame while finishtrig stays 1.
if(finishtrig==1 && nofinish==0){ scorex1 = (difficulty1 + secret1) * multiplierx1 / dividerx1; difficulty2 = difficulty1.ToString(); }

vb1.fork_spring1 = fork_spring1;
vb1.fork_damping1 = fork_damping1;
vb1.CamTurn = CamTurn;

vb1.haldle_sens1 = haldle_sens1;

// vibro2 is clamped to 0..1 and then raised by a random amount up to vibro1. The ScrRecord gets
// these values before the decay below.
vibro2 = Mathf.Clamp(vibro2, 0, 1) + Random.Range(0, vibro1);
vb1.vibro1 = vibro1;
vb1.vibro2 = vibro2;

// Both values fall toward 0 at 0.5*55 = 27.5 units per second, so a vibro1 of 1 reaches 0 in about
// 0.036 s.
vibro1 = Mathf.MoveTowards(vibro1, 0, 0.5f*Time.deltaTime*55);
vibro2 = Mathf.MoveTowards(vibro2, 0, 0.5f*Time.deltaTime*55);

vb2.finishtrig = finishtrig;
vb2.DisplayHiscoresExt = DisplayHiscores;
vb2.timer1 = timer1;
// The cast truncates the MultiLoader's value, so 2.9 becomes 2.
votes_left = (int)vb2.votes_left;

insane_left =(int)vb2.insane_left;



SkyWalker = vb2.SkyWalker;
FilmDirector = vb2.FilmDirector;
	
}


//////////
//FUNCTIONS
/////////

public void SetFinish1(float timer1){

// The cast truncates, so a time of 12.9 is stored as 12.
vb1.state1.finishtime = (int)timer1;

}


public void SetStartpos1(float spownposnew){

vb1.state1.spownpos = (int)spownposnew;

}


public void SetNofinish(){

nofinish = 1; vb2.nofinish = nofinish;

}


/// <summary>
/// A crashpos above 90000 is replaced with the ScrRecord's numpoints; smaller values are kept.
/// </summary>
public void SetCrashpos1(){

if(vb1.state1.crashpos>90000) vb1.state1.crashpos = vb1.numpoints; // Ah, it's hack

}


/// <summary>
/// vote1 must be set on the MultiLoader before UploadVote runs, and votes_left is read back
/// afterwards.
/// </summary>
public void UploadVote(int vote1){

vb2.vote1 = vote1;
vb2.UploadVote();
votes_left = (int)vb2.votes_left;

}


public void UploadInsane(int vote1){

vb2.vote1 = vote1;
vb2.UploadInsane();
insane_left = (int)vb2.insane_left;

}


/// <summary>
/// view1 must be a valid index into ViewLink, or the array access throws.
/// </summary>
public void SetView(int view1){
 VievCamScript.link = ViewLink[view1];
 out1 = 11;

}

public void SetViewMovie(int view1){

vbCamReplay.Bike1 = ViewLink[view1];
ReplayMode = true;
moviemode = true;

}


public void ReplayDump(){

vb2.ReplayDump();

}


public void StoreBoxes(){

 vbBox1.StoreBoxes();

}

public float DistanceToFps(Transform tr1){
	 float DistanceToFps1;
 DistanceToFps1 = Vector3.Distance((Vector3)tr1.position, (Vector3)FPSpos1.position);
 return DistanceToFps1;
}

/// <summary>
/// false1 is true, so after the toggle exactly one branch runs: the first unlocks both MouseLook
/// scripts, the second locks them, and both end up matching CLock.
/// </summary>
public void SwapLook(){

bool false1=true;

CLock = !CLock;

	if(!CLock){
vb3.CLock = false;
vb4.CLock = false;
}

if(CLock==false1){
vb3.CLock = true;
vb4.CLock = true;
}

}


public void FreeLook(){

CLock = false;
vb3.CLock = false;
vb4.CLock = false;
}


public void HoldLook(){

CLock = true;
vb3.CLock = true;
vb4.CLock = true;

}

/// <summary>
/// Stores 1 or 0 under ShowCameras, which Start reads back.
/// </summary>
public void ShowCameras(){

vbCamReplay.ShowCameras();
	showcameras=true;
 PlayerPrefs.SetInt("ShowCameras", 1);
}


public void HideCameras(){

vbCamReplay.HideCameras();
showcameras = false;
 PlayerPrefs.SetInt("ShowCameras", 0); 
}

/// <summary>
/// Each GetComponent finds the first DepthOfFieldScatter on the referenced component's GameObject,
/// while DOFoff disables the referenced components directly.
/// </summary>
public void DOFon(){

((DepthOfFieldScatter)dofLeft.GetComponent(typeof(DepthOfFieldScatter))).enabled=true;
((DepthOfFieldScatter)dofRight.GetComponent(typeof(DepthOfFieldScatter))).enabled=true;
((DepthOfFieldScatter)dof1.GetComponent(typeof(DepthOfFieldScatter))).enabled=true;

DOF=true;
PlayerPrefs.SetInt("DOF", 1);
}

public void DOFoff(){

dofLeft.enabled=false;
dofRight.enabled=false;
dof1.enabled=false;

DOF=false;
PlayerPrefs.SetInt("DOF", 2);
}



public void MBlurOn(){

((Easyflow)MBlurLeft.GetComponent(typeof(Easyflow))).enabled=true;
((Easyflow)MBlurRight.GetComponent(typeof(Easyflow))).enabled=true;
((Easyflow)MBlur1.GetComponent(typeof(Easyflow))).enabled=true;

MBlur=true;
PlayerPrefs.SetInt("MBlur", 1);
}

public void MBlurOff(){

MBlurLeft.enabled=false;
MBlurRight.enabled=false;
MBlur1.enabled=false;

MBlur=false;
PlayerPrefs.SetInt("MBlur", 2);
}

public void OpponentOn(){

OpponentCar.SetActive(true);
Opponent=true;
PlayerPrefs.SetInt("Opponent", 1);
}

public void OpponentOff(){

OpponentCar.SetActive(false);
Opponent=false;
PlayerPrefs.SetInt("Opponent", 2);
}

public void DynamicObjectsON(){

DynamicObjects1.SetActive(true);
DynamicO=true;
PlayerPrefs.SetInt("DynamicO", 1);
}

public void DynamicObjectsOFF(){

DynamicObjects1.SetActive(false);
DynamicO=false;
PlayerPrefs.SetInt("DynamicO", 2);
}

public void Tut1ON(){

Tut1.SetActive(true);
Tut1O=true;
PlayerPrefs.SetInt("Tut1", 1);

}

public void Tut1OFF(){

Tut1.SetActive(false);
Tut1O=false;
PlayerPrefs.SetInt("Tut1", 2);
}

public void PedalON(){

PedalOn=true;
PlayerPrefs.SetInt("PedalOn", 1);

}

public void PedalOFF(){

PedalOn=false;
PlayerPrefs.SetInt("PedalOn", 2);
}

public void RHydraON(){

RHydraInput.SetActive(true);
RHydra=true;
PlayerPrefs.SetInt("RHydra", 1);

}

public void RHydraOFF(){

RHydraInput.SetActive(false);
RHydra=false;
PlayerPrefs.SetInt("RHydra", 2);
}

public void HelmetON(){

Helmet1.SetActive(true);
Helmet2.SetActive(true);
Helmet=true;
// A near clip plane of 0.03 instead of 0.3 renders geometry much closer to the camera.
HelmetCamera.nearClipPlane=0.03f;

PlayerPrefs.SetInt("Helmet", 1);

}

public void HelmetOFF(){

Helmet1.SetActive(false);
Helmet2.SetActive(false);
Helmet=false;
HelmetCamera.nearClipPlane=0.3f;
PlayerPrefs.SetInt("Helmet", 2);
}

}
