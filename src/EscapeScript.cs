using UnityEngine;

public class EscapeScript : MonoBehaviour {

public int GoToLevel=1;//To be specified in Inspector window
public bool isMainMenu;//This is for Back key handled on MainMenu Screen

public bool BackAllowd=true;
public GameObject rateUsDialog;
public GameObject quitdialog;

public static bool isRatus = false;
	// Can be used for your complete app
	void Start () {
		
		// Forces a 16:9 aspect on every device.
		Camera.main.aspect = 16f / 9f;
		
	}
	
	void Update () {
	
		// The back key is ignored while a Chartboost ad is showing or when BackAllowd is off.
		if(!AppController.isChartBoost && Input.GetKeyDown(KeyCode.Escape) && BackAllowd==true)
		{
			if(isMainMenu)
				{
				
				// Each press toggles the dialog. RateUs 0, which is also the value when unset,
				// shows rate-us; anything else shows quit.
				isRatus = !isRatus;
				
				if(PlayerPrefs.GetInt("RateUs")==0)
					{
										
					rateUsDialog.SetActive(isRatus);
					
					}
								
				else
					{
					
					quitdialog.SetActive(isRatus);
					
					}
				
			}
			else
				Application.LoadLevel(GoToLevel);
			
		}

	}

}
