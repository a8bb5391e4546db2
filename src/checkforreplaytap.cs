using UnityEngine;

/// <summary>
/// Any mouse click or tap that hits a collider reloads the current scene; a miss does nothing.
/// </summary>
public class checkforreplaytap : MonoBehaviour {
	// Use this for initialization
		

	void Start () {
	

	}
	
	// Update is called once per frame
	void Update () {

		
		if(Input.GetMouseButtonDown(0))
		{
			Ray checkray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit rayhit;
			print ("touched");
			print("raycast result is " + Physics.Raycast(checkray,out rayhit,1000));
			// Infinite range here, unlike the 1000 logged above, so the printed result can differ.
			if(Physics.Raycast(checkray,out rayhit,Mathf.Infinity))
			{
				Application.LoadLevel( Application.loadedLevel );
			}
		}
	}
}
