// Stand-in for the stock first-person motor (CharacterMotor): moves its CharacterController by the
// input at a walking speed; grounded follows the controller's isGrounded.
using UnityEngine;

public class CharacterMotor : MonoBehaviour
{
	public Vector3 inputMoveDirection;
	public bool inputJump, grounded = true;
	public float maxForwardSpeed = 6;

	void Update()
	{
		CharacterController controller = GetComponent<CharacterController>();
		if (!controller) return;
		controller.Move(inputMoveDirection * maxForwardSpeed * Time.deltaTime);
		grounded = controller.isGrounded;
	}
}
