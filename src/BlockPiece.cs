using UnityEngine;

public class BlockPiece : MonoBehaviour {
	
	public bool disableColliders= false;
	// Use this for initialization
	
	public void Awake () {//Un-activate colliders
		// Unless disableColliders is set, pieces at or below 1.1 on y keep their colliders; higher
		// ones lose them.
		if (!disableColliders) if (transform.position.y<=1.1f) return;
		var meshCollider = gameObject.GetComponent(typeof(MeshCollider));
		var boxCollider = gameObject.GetComponent(typeof(BoxCollider));
		var capsuleCollider = gameObject.GetComponent(typeof(CapsuleCollider));
		if (meshCollider) Destroy(meshCollider);
		if (boxCollider) Destroy(boxCollider);
		if (capsuleCollider) Destroy(capsuleCollider);
	}
	
	
	
	// Update is called once per frame
	public void Update () {
	
	}
}
