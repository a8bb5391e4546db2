/*
 * Shows the result of a run: Start finds the two text Transforms among grandchildren by name, then
 * setscore records the height, raises the saved best if needed and calls showscore half a second
 * later.
 */
using UnityEngine;

public class gameoverscrpit : MonoBehaviour {
	public Transform myheight;
	public Transform maximumheight;
	int myheightscore;

	// Use this for initialization
	void Start () {
		// Only grandchildren are searched; a later name match replaces an earlier one.
		foreach(Transform child in transform)
		{
			foreach(Transform grandchild in child)
			{
				if(grandchild.gameObject.name=="heightbuilt")
				{
					myheight=grandchild;
				}
				if(grandchild.gameObject.name=="maximumheight")
				{
					maximumheight=grandchild;
				}
				print("childs are "+grandchild.gameObject.name);
			}
		}
	}
	public void setscore(int height)
	{
		myheightscore=height;
		// GetInt returns 0 when no MaxHeight is saved, so any positive height sets it.
		if(PlayerPrefs.GetInt("MaxHeight")<height)
		{
			PlayerPrefs.SetInt("MaxHeight",height);
		}
		Invoke("showscore",0.5f);
	}
	public void showscore()
	{
		myheight.GetComponent<TextMesh>().text="Height Built: "+myheightscore;
		maximumheight.GetComponent<TextMesh>().text="Maximum Height: "+PlayerPrefs.GetInt("MaxHeight");
	}
}
