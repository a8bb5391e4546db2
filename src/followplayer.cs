/*
 * Eases this object's y toward target while its x stays put, and toggles pause with the P key.
 */
using UnityEngine;

public class followplayer : MonoBehaviour {
	public Transform target;
	public float smoothTimex = 0.3F;
	public float smoothTimey = 0.3F;
	public bool startfollowing;
	float xpos;
	float ypos;
	private Vector2 velocity;
	Transform thistransform;
	
	bool isgameover;
	// Use this for initialization
	void Start () {
		
        thistransform = transform;
	Application.targetFrameRate=60;
	}
	/// <summary>
	/// Update does nothing while target is null, so following only starts once a target is set.
	/// </summary>
	public void updatetrans(Transform tr){
		target=tr;
	}
	
	// Update is called once per frame
	void Update () {
		if(target!=null){

		if(Input.GetKeyDown(KeyCode.P))
		{
			if(Time.timeScale==0)
			{
				Time.timeScale=1;
			}else{
				Time.timeScale=0;
			}
		}
		xpos=transform.position.x;

			// SmoothDamp keeps its speed in velocity.y between frames, easing in over roughly
			// smoothTimey seconds.
			ypos=Mathf.SmoothDamp(thistransform.position.y, target.position.y, ref velocity.y, smoothTimey);	

		transform.position=new Vector3(xpos,ypos,transform.position.z);
	
		}
	}
}
