using UnityEngine;

public class gameoverscrpit : MonoBehaviour {
	public Transform myheight;
	public Transform maximumheight;
	int myheightscore;

	// Use this for initialization
	void Start () {
		// Searches grandchildren only, two levels down, for the text objects by name.
		foreach(Transform t in transform)
		{
			foreach(Transform tr2 in t.gameObject.transform)
			{
				if(tr2.gameObject.name=="heightbuilt")
				{
					myheight=tr2;
				}
				if(tr2.gameObject.name=="maximumheight")
				{
					maximumheight=tr2;
				}
				print("childs are "+tr2.gameObject.name);
			}
		}
	}
	public void setscore(int height)
	{
		myheightscore=height;
		// A missing key reads as 0, so any positive first score becomes the best.
		if(PlayerPrefs.GetInt("MaxHeight")<height)
		{
			PlayerPrefs.SetInt("MaxHeight",height);
		}
		// Text appears half a second later, after Start has found the text objects.
		Invoke("showscore",0.5f);
	}
	public void showscore()
	{
		myheight.GetComponent<TextMesh>().text="Height Built: "+myheightscore;
		maximumheight.GetComponent<TextMesh>().text="Maximum Height: "+PlayerPrefs.GetInt("MaxHeight");
	}
}
