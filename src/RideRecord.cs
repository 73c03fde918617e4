using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

// One recorded ride: where it started, when it finished, where it crashed, the physics step it was
// recorded at and the positions in between. ScrRecord fills it as state1 and ScrPlay plays it as state2.
public class RideRecord {
	public int finishtime;
	public int spownpos;
	public int crashpos = 100000; // above 90000: no crash yet
	public float step = 0.02f;
	public List<Vector3> positions = new List<Vector3>();

	public Vector3 GetPos1(int i){
		if(positions.Count==0) return Vector3.zero;
		return positions[Mathf.Clamp(i, 0, positions.Count-1)];
	}

	public string Save(){
		List<string> parts = new List<string>();
		parts.Add(string.Format(CultureInfo.InvariantCulture, "{0};{1};{2};{3}", finishtime, spownpos, crashpos, step));
		foreach(Vector3 p in positions) parts.Add(string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", p.x, p.y, p.z));
		return string.Join("|", parts.ToArray());
	}

	public static RideRecord Load(string saved){
		RideRecord ride = new RideRecord();
		string[] parts = saved.Split('|');
		string[] head = parts[0].Split(';');
		if(head.Length<4) return ride;
		ride.finishtime = int.Parse(head[0]);
		ride.spownpos = int.Parse(head[1]);
		ride.crashpos = int.Parse(head[2]);
		ride.step = float.Parse(head[3], CultureInfo.InvariantCulture);
		for(int i=1; i<parts.Length; i++){
			string[] xyz = parts[i].Split(',');
			ride.positions.Add(new Vector3(float.Parse(xyz[0], CultureInfo.InvariantCulture), float.Parse(xyz[1], CultureInfo.InvariantCulture), float.Parse(xyz[2], CultureInfo.InvariantCulture)));
		}
		return ride;
	}
}
