using UnityEngine;

public class cloudmovescrpit : MonoBehaviour {

	public float increment=0.01f;
	// Use this for initialization
	void Start () {
		// Range(0,2) yields 0 or 1, so half the clouds start moving left.
		int direction=Random.Range(0,2);
		if(direction==0)
		{
			increment=-1f*increment;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		transform.Translate(increment,0,0);
		// Reverses only when moving outward past x = 6 or -6, so it cannot stick flipping at the
		// edge.
		if((transform.position.x>=6&&increment>0)||(transform.position.x<=-6&&increment<0))
		{
			increment=increment*-1f;
		}

	}
}
