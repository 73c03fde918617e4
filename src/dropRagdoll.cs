/*
 * Replaces the riding biker with a physics ragdoll once, on the first frame the ScrPlay reports a
 * crash. It places the ragdoll at the playback position and swaps the LOD model for the full one.
 * It then detaches the ragdoll and moves the camera target onto it, frees four ConfigurableJoints
 * and softens the limit springs of every CharacterJoint. Finally it spawns four boxes and a
 * collision effect beside it. RAGDOLLdropped stops this from running again.
 */
using UnityEngine;

	public class dropRagdoll : MonoBehaviour {
	
	//LOD0
	public ScrPlay vb1Play;
	public GameObject biker_lod;
	public GameObject biker;
	
	//ragvulf2
	public GameObject RAGDOLL;
	public GameObject camTarget;
	public GameObject box1;
	public GameObject CollisionFX1;
	
	public ConfigurableJoint RAGDOLL_h1;
	public ConfigurableJoint RAGDOLL_h2;
	public ConfigurableJoint RAGDOLL_f1;
	public ConfigurableJoint RAGDOLL_f2;
	
	
	public bool RAGDOLLdropped;
	
	void Start () {
	
	}
	
	void Update () {
	
	
		
		if(vb1Play.crashed1 && !RAGDOLLdropped){
		
		// The position comes from the recorded state at the current playback index numplay1.
		RAGDOLL.transform.position = (Vector3)vb1Play.state2.GetPos1(vb1Play.numplay1);	
				
		RAGDOLL.SetActive (true);
		biker.SetActive (true);
		biker_lod.SetActive (false);
		 // With no parent the ragdoll stops following the bike's hierarchy, and the camera target
		 // then follows the ragdoll.
		 RAGDOLL.transform.parent=null;
				camTarget.transform.parent=RAGDOLL.transform; 
					
					
					RAGDOLLdropped = true;  
					
					 // With connectedBody null, Unity anchors each of these joints to a fixed
					 // point in world space.
					 RAGDOLL_h1.connectedBody = null;
					 RAGDOLL_h2.connectedBody = null;
					 RAGDOLL_f1.connectedBody = null;
					 RAGDOLL_f2.connectedBody = null;
					 
					 
					 /// Change Joint Param
					 Component[] RAGDOLLdropped_compnts = null;
					 // Passing true also collects joints on inactive children.
					 RAGDOLLdropped_compnts = RAGDOLL.GetComponentsInChildren(typeof(CharacterJoint), true);
					 for (int i=0; i<RAGDOLLdropped_compnts.Length;i++){
					 
					 int tmp;
					 tmp = 10;
					 // The twist and swing limits are structs, so each one is copied, changed and
					 // assigned back; changing only the copy would have no effect.
					 var tmp_highTwistLimit = (RAGDOLLdropped_compnts[i].GetComponent(typeof(CharacterJoint)) as CharacterJoint).highTwistLimit;					  
					   tmp_highTwistLimit.spring = tmp;
				     (RAGDOLLdropped_compnts[i].GetComponent(typeof(CharacterJoint)) as CharacterJoint).highTwistLimit=tmp_highTwistLimit;
					 
					 tmp = 10;
					 var tmp_lowTwistLimit = (RAGDOLLdropped_compnts[i].GetComponent(typeof(CharacterJoint)) as CharacterJoint).lowTwistLimit;					  
					   tmp_lowTwistLimit.spring = tmp;
				     (RAGDOLLdropped_compnts[i].GetComponent(typeof(CharacterJoint)) as CharacterJoint).lowTwistLimit=tmp_lowTwistLimit;
					 
				     tmp = 15;
					 var tmp_swing1Limit = (RAGDOLLdropped_compnts[i].GetComponent(typeof(CharacterJoint)) as CharacterJoint).swing1Limit;					  
					   tmp_swing1Limit.spring = tmp;
				     (RAGDOLLdropped_compnts[i].GetComponent(typeof(CharacterJoint)) as CharacterJoint).swing1Limit=tmp_swing1Limit;
			

					 
					 }
					 /// Change Joint Param DONE
					 
					 Vector3 tmp_position1;
					
					// For a ragdoll at (0,0,0), boxes spawn at (1,0,0), (-1,0,0), (-1,1,0) and
					// (-1,2,0), and the effect at (-1,2,0).
					tmp_position1 = RAGDOLL.transform.position;
				    tmp_position1.x +=1;
					Instantiate (box1, tmp_position1, Quaternion.identity);
					
					tmp_position1.x -=2;
					Instantiate (box1, tmp_position1, Quaternion.identity);
					
					tmp_position1.y +=1;
					Instantiate (box1, tmp_position1, Quaternion.identity);
					
					tmp_position1.y +=1;
					Instantiate (box1, tmp_position1, Quaternion.identity);
					
					Instantiate (CollisionFX1, tmp_position1, Quaternion.identity);
				
				
		
		
		}
	
	}
	
}
