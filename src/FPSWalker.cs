using UnityEngine;

// Require a character controller to be attached to the same game object
[RequireComponent(typeof(CharacterController))]
public class FPSWalker : MonoBehaviour {

	public float speed = 6.0f;
	public float jumpSpeed = 8.0f;
	public float gravity = 20.0f;
    
	private Vector3 moveDirection = Vector3.zero;
	private bool grounded= false;
	
	public void FixedUpdate() {
		if (grounded) {
			// Input is read only while grounded, so direction and speed stay fixed in the air.
			moveDirection = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
			// Added as a result of losing A and D presses when shift was held down
			if((Input.GetKey(KeyCode.RightShift) || Input.GetKey(KeyCode.LeftShift)) && Input.GetKey(KeyCode.LeftArrow)){
				moveDirection = new Vector3(-1, 0, Input.GetAxis("Vertical"));	
			}
			if((Input.GetKey(KeyCode.RightShift) || Input.GetKey(KeyCode.LeftShift)) && Input.GetKey(KeyCode.RightArrow)){
				moveDirection = new Vector3(1, 0, Input.GetAxis("Vertical"));	
			}
			moveDirection = transform.TransformDirection(moveDirection);
			moveDirection *= speed;
			if (Input.GetButton ("Jump"))
				moveDirection.y = jumpSpeed;
			
		}
		
		// Apply gravity
		moveDirection.y -= gravity * Time.deltaTime;
		
		// Move the controller
		CharacterController controller = (CharacterController) GetComponent(typeof(CharacterController));
		CollisionFlags flags = controller.Move(moveDirection * Time.deltaTime);
		// Grounded comes from this move's collisions, so it takes effect on the next step.
		grounded = (flags & CollisionFlags.CollidedBelow) != 0;
		
	}
	
}
