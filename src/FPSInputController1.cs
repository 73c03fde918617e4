/*
 * Turns the keyboard axes plus the left Sixense joystick into the CharacterMotor's move direction
 * and jump input, and once moves the player beside bfcar1.outpos1 when bfcar1.out1 is 1.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(CharacterMotor))]
[AddComponentMenu("Character/FPS Input Controller")]
public class FPSInputController1 : MonoBehaviour
{

	private CharacterMotor motor;
	public VarBufferScr bfcar1;

 

void Awake ()
{
	
	motor = GetComponent<CharacterMotor>();
}

void Update ()
{
		SixenseInput.Controller controller1 = SixenseInput.GetController(SixenseHands.LEFT);
		SixenseInput.Controller controller = SixenseInput.GetController(SixenseHands.RIGHT);
	Vector3	dirr = new Vector3(0,0,0);
Vector3 dir1;
	if (controller1 != null)dirr = new Vector3(controller1.JoystickX,0,controller1.JoystickY);
	
// Get the input vector from kayboard or analog stick
	dir1 = new Vector3 (Input.GetAxis("walk forward and backward"), 0, Input.GetAxis("walk sideways"));
// While airborne the keyboard is ignored and a push along z is used instead, with the joystick
// still added.
if (motor.grounded == false )dir1 = new Vector3 (0, 0, 1);
dir1 += dirr;
	if (dir1 != Vector3.zero) {
		// Scales the direction to its clamped length squared: an input of length 0.5 gives 0.25,
		// while (1,0,1), of length 1.41, becomes a unit vector.
		float length = dir1.magnitude;
		dir1 /=length;
		length =Mathf.Min(1, length);
		length *= length;
		dir1 *= length;
	}
	
	Vector3 movement=new Vector3(0,0,0) ;
	movement = transform.rotation * dir1;
	motor.inputMoveDirection = movement;
	motor.inputJump = Input.GetButton("Jump");
	if (controller != null) if(Input.GetButton("Jump")||controller.GetButton(SixenseButtons.THREE))motor.inputJump = true;

if(bfcar1.out1 ==1)
{
 gameObject.transform.position = bfcar1.outpos1.position+new Vector3(3,3,0);
// Setting 2 keeps the move from repeating.
bfcar1.out1 =2;
}

}
	}
