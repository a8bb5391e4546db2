using UnityEngine;

/// <summary>
/// Destroys its object once it is more than 10 units below the camera.
/// </summary>
public class deleteifbelowcamerascript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(transform.position.y<Camera.main.transform.position.y-10)
		{
			Destroy(gameObject);
		}
	}
}
