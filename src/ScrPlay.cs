using UnityEngine;

// Plays a ride: in a replay the saved one, moving its transform along it at the pace it was recorded
// in game time; otherwise it follows the ScrRecord beside it. crashed1 turns true once the ride
// reaches its crash point.
public class ScrPlay : MonoBehaviour {
	public bool crashed1;
	public int numplay1;
	public RideRecord state2 = new RideRecord();
	private bool loaded1;
	private float elapsed1;

	void FixedUpdate () {
		if(PlayerPrefs.GetInt("IsReplayDump")==1){
			if(!loaded1){ state2 = RideRecord.Load(PlayerPrefs.GetString("ReplayRide")); loaded1 = true; }
			numplay1 = Mathf.Min((int)(elapsed1 / state2.step), state2.positions.Count-1);
			transform.position = state2.GetPos1(numplay1);
			elapsed1 += Time.deltaTime;
		}
		else{
			ScrRecord rec1 = GetComponent<ScrRecord>();
			if(rec1){ state2 = rec1.state1; numplay1 = rec1.numpoints; }
		}
		if(numplay1 >= state2.crashpos) crashed1 = true;
	}
}
