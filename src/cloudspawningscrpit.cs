/*
 * Keeps clouds appearing ahead of the camera: whenever the marker Transform lasttransform is less
 * than 10 units above the camera, spawncloud may place a new cloud higher up and move the marker
 * onto it.
 */
using UnityEngine;

public class cloudspawningscrpit : MonoBehaviour {
	public Transform cloud1;
	public Transform cloud2;
	public Transform cloud3;
	public Transform cloud4;
	public Transform lasttransform;
	public float mindist=3;
	public float maxdist=10;
	bool cloudreadytospawn;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(lasttransform.position.y <Camera.main.transform.position.y+10)
		{
			cloudreadytospawn=true;
		}
		if(cloudreadytospawn)
		{
			cloudreadytospawn=false;
			spawncloud();
		}
	}

	void spawncloud(){
		// Integer Random.Range excludes its maximum, so rnd is 0 to 4 and only 0 spawns; otherwise
		// Update retries next frame.
		int rnd=Random.Range(0,5);
		if(rnd==0)
		{
			Transform trans=Instantiate(cloud1,new Vector3(Random.Range(-3f,3f),Random.Range(lasttransform.position.y,lasttransform.position.y+maxdist)+mindist,0),Quaternion.identity)as Transform;
			// Moving the marker makes spawns climb, e.g. marker y 0, maxdist 10, mindist 3 gives y
			// 3 to 13.
			lasttransform.position=trans.position;
			trans.GetComponent<cloudmovescrpit>().increment=Random.Range(0.001f,0.01f);
		}

	}
}
