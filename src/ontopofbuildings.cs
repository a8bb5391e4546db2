/*
 * Puts the two score texts on the UI sorting layer and any other renderer on frontblocks, both at
 * order 10.
 */
using UnityEngine;

public class ontopofbuildings : MonoBehaviour {

		
	// Use this for initialization
	void Start () {
		if(gameObject.name=="heightbuilt"||gameObject.name=="maximumheight")
		{
			GetComponent<Renderer>().sortingLayerName="UI";
			GetComponent<Renderer>().sortingOrder=10;
		}else{
			GetComponent<Renderer>().sortingLayerName="frontblocks";
			GetComponent<Renderer>().sortingOrder=10;
		}
	}
}
