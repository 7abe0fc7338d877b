/*
 * Drives a CharacterController each frame, turning on the horizontal axis and moving forward on
 * the vertical axis.
 */
using UnityEngine;

[RequireComponent (typeof (CharacterController))]
public class CharMove : MonoBehaviour {

	public float speed = 3;
	public float rotateSpeed = 3;
	
	// Update is called once per frame
	public void Update () {
		CharacterController controller = (CharacterController) GetComponent(typeof(CharacterController));
		transform.Rotate(0, Input.GetAxis ("Horizontal") * rotateSpeed, 0);
		var forward = transform.TransformDirection(Vector3.forward);
		var curSpeed = speed * Input.GetAxis ("Vertical");
		// SimpleMove takes a velocity per second and applies gravity itself, so no deltaTime
		// scaling is needed here.
		controller.SimpleMove(forward * curSpeed);
	}
}
