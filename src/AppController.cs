using UnityEngine;

public class AppController : MonoBehaviour {
		
	public static bool logDebugs = true;
	
	public static int count = 0;
	
	public static bool isDialogue;
		
	public static bool isSound = true;
	
	// GetScore
	private static int score;
	
	public static bool isNewLevel = false;
	
	public static int newLevel = 3;//upto which new levels were unlocked
	
	public static int LevelSelected;
	
	public static int alreadyRated = 0;
	
	public static int levelSelected;
	public static int LevelLock;
	public static bool chartBoostShow = true;
	
	public static float AdTimer;
	
	public static int luggageCount = 0;
	
	public static bool isMusic = true;
	
	public static bool isChartBoost = false;
	
	public static bool chartBoostMainMenu = false;

	// Just return the score
	public static int GetScore()
	{
		// Returns 0 when no score has been stored yet.
		score=PlayerPrefs.GetInt("score");
		return score;
	}
		
	// Add score the total score
	public static void SetScore(int change)
	{
		// Adds to the stored total, so a negative change subtracts. It is saved at once so the
		// total survives the app being closed.
		PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") + change);
		PlayerPrefs.Save();
	}
		
		
	// For converting width measurement while changing the height & width (matching with other device by percentage)
	public static float getMWidth(float pWidth)
	{
		// Scales from a 1280-wide layout to the real screen, so 640 on a 1920-pixel-wide screen
		// gives 960.
		float w = (pWidth * 100.0f / 1280.0f);
		return ((w/100.0f) * Screen.width);
	}   
	
	// For converting height measurement while changing the height & width (matching with other device by percentage)
	public static float getMHeight(float pHeight)
	{
		// Same against 720 rows, so 360 on a 1080-pixel-tall screen gives 540.
		float h = (pHeight * 100.0f/720.0f);
		return ((h/100.0f) * Screen.height);
	}

	// For converting width measurement while changing the height & width (matching with other device by percentage)
	public static float getRWidth(float pWidth)
	{
		// The inverse of getMWidth, so 960 on a 1920-pixel-wide screen gives back 640.
		float w = (pWidth * 100.0f / Screen.width);
		return ((w/100.0f) * 1280.0f);
	}   
	
	// For converting height measurement while changing the height & width (matching with other device by percentage)
	public static float getRHeight(float pHeight)
	{
		float h = (pHeight * 100.0f/Screen.height);
		return ((h/100.0f) * 720.0f);
	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
