/*
 * Opening scene that forces landscape when the device model has the word 360, then fades its
 * sprite after two seconds and loads the next scene by build index; holding the mouse button loads
 * it at once.
 */
using UnityEngine;

public class loadmainscene : MonoBehaviour {
	bool fade;
	// Use this for initialization
	void Start () {
		
		char[] delimitedchars={' ',','};
		// Splitting on spaces and commas lets 360 match only as a separate word of the model name.
		string[] models=SystemInfo.deviceModel.Split(delimitedchars);
		foreach(string m in models)
		{
			print(m);

			if(m=="360"&&Screen.orientation!=ScreenOrientation.LandscapeLeft)
			{
				Screen.orientation=ScreenOrientation.LandscapeLeft;
				PlayerPrefs.SetInt("ismoto360",1);
			}
		}
		// Invoke calls fadetrue by name, so renaming that method stops the fade.
		Invoke("fadetrue",2);

	}
	
	// Update is called once per frame
	
	void Update () {
	

		if(Input.GetMouseButton(0))
		{
			loadscene();
		}

		if(fade)
		{
			// Alpha drops by 0.01 each frame, so from 1 it reaches 0 after about 100 frames and
			// the check below loads the next scene.
			GetComponent<SpriteRenderer>().color=new Color(GetComponent<SpriteRenderer>().color.r,GetComponent<SpriteRenderer>().color.g,
				                                     GetComponent<SpriteRenderer>().color.b,GetComponent<SpriteRenderer>().color.a-0.01f);
		}
		if(GetComponent<SpriteRenderer>().color.a<=0)
		{
			Application.LoadLevel(Application.loadedLevel+1);
		}
	}
	void startfadingout()
	{
	}
	void loadscene()
	{
		Application.LoadLevel(Application.loadedLevel+1);

	}
	void fadetrue()
	{
		fade=true;
	}
}
