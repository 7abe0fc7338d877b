using UnityEngine;

public class BlockPiece : MonoBehaviour {
	
	public bool disableColliders= false;
	// Use this for initialization
	
	public void Awake () {//Un-activate colliders
		// Unless disableColliders is set, pieces at or below 1.1 on y keep their colliders; higher
		// ones lose them.
		if (!disableColliders) if (transform.position.y<=1.1f) return;
		var destroy1 = gameObject.GetComponent(typeof(MeshCollider));
		var destroy2 = gameObject.GetComponent(typeof(BoxCollider));
		var destroy3 = gameObject.GetComponent(typeof(CapsuleCollider));
		if (destroy1) Destroy(destroy1);
		if (destroy2) Destroy(destroy2);
		if (destroy3) Destroy(destroy3);
	}
	
	
	
	// Update is called once per frame
	public void Update () {
	
	}
}
