using UnityEngine;

public class Global : MonoBehaviour {

	// Update is called once per frame
	public void Update () {

	}
}
