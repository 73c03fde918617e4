using UnityEngine;

// Records the bike's ride into state1, one position each physics step (and that step), while
// Car_controller has set "recording" and the level is not a replay.
public class ScrRecord : MonoBehaviour {
	public RideRecord state1 = new RideRecord();
	public int numpoints;
	public float fork_spring1;
	public float fork_damping1;
	public float CamTurn;
	public float haldle_sens1;
	public float vibro1;
	public float vibro2;

	void FixedUpdate () {
		if(PlayerPrefs.GetInt("recording")!=1 || PlayerPrefs.GetInt("IsReplayDump")==1) return;
		state1.step = Time.fixedDeltaTime;
		state1.positions.Add(transform.position);
		numpoints = state1.positions.Count;
	}
}
