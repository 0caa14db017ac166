/*
 * Loads a StartApp ad at start and quits on Escape unless StartApp's back handler returns true.
 */
using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour
{
	void Start () 
	{		
		StartApp.StartAppWrapper.loadAd ();
	}
		
	void Update () 
	{
		if (Input.GetKeyUp (KeyCode.Escape)) 
		{
			if(!StartApp.StartAppWrapper.onBackPressed(gameObject.name))
				exit ();
		}
	}


	void exit()
	{
		Application.Quit ();	
	}



}
