/*
 * Adds this trigger's score values into bfcar1 when the object named Cube_board enters, zeroing
 * each one after use so a repeat pass adds nothing. The divider is added only while bfcar1.timer1
 * is under 4, and is kept otherwise. The multiplier is added only once main_start_lockerx1 is
 * positive, which the locker added just before can make true.
 */
using System;
using UnityEngine;

[Serializable]
public class path_score : MonoBehaviour 
{
	public VarBufferScr bfcar1;
	public int score_cost;
	public int score_divider;
	public float score_multiplier1;
	public int score_secret;
	public int main_start_locker;
	
	virtual public void Start()
	{
	}
	
	virtual public void Update()
	{
	}
	
	virtual public void OnTriggerEnter(Collider other) 
	{
			if(other.name == "Cube_board")
			{
				bfcar1.difficulty1 = bfcar1.difficulty1+score_cost;
				score_cost = 0;
			}
			
			if(other.name == "Cube_board")
			{
				bfcar1.secret1 = bfcar1.secret1+score_secret;
				score_secret = 0;
			}
			
			if(other.name == "Cube_board")
			{
				bfcar1.main_start_lockerx1 = bfcar1.main_start_lockerx1+main_start_locker;
				main_start_locker = 0;
			}
							if(other.name == "Cube_board")
				{
				if(bfcar1.timer1 < 4)
				{
				bfcar1.dividerx1 = bfcar1.dividerx1+score_divider;
				score_divider = 0;}
				}	
					if(other.name == "Cube_board")
					{
						if(bfcar1.main_start_lockerx1 > 0) //множитель
						{
				
							// The cast truncates, so a multiplierx1 of 3 plus 0.7 stays 3.
							bfcar1.multiplierx1 = (int)(bfcar1.multiplierx1 + score_multiplier1);
							score_multiplier1 = 0;
						}	
					}
					
						
	}
public virtual void Main(){}
}
