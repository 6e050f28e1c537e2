/*
 * Runs a level's countdown clock and ends the round. FixedUpdate lowers the timer only while
 * boxDrag.doIt is true and rebuilds the zero-padded minute and second strings; otherwise it stops
 * this object's audio. Update ends the round as lost when the timer reaches zero, or as won with
 * 200 points once AppController.luggageCount hits nine. OnGUI draws the time as "mm : ss". The
 * chek flag makes each ending fire once; both endings clear boxDrag.doIt, which freezes the clock.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class GameTime : MonoBehaviour {

	public float timer = 0;

	public static string totalTime;
	public static int min =  0;
	private string secondss = "00";
	private string minutess = "00";
	public GUIStyle testFont;
	public Vector2 timerPosition;

	public GameObject isDialogueGameOver;
  public GameObject isDialogueGameSuccess;

  private bool GameEnd = false;

  public GameObject animationStoped;
  private Animator anim;

	void OnEnable()
	{
 
	}
  private bool chek = false;

  void Awake()
  {
    if(AppController.isMusic == false)
    {
      GetComponent<AudioSource>().Stop();
    }
  }

  // Use this for initialization
  void Start () 
  {
    anim = animationStoped.GetComponent<Animator>();
    GameEnd = false;
    AppController.luggageCount = 0;
  }
	// Update is called once per frame
	void Update () 
  {
    if (timer <= 0 && chek == false)
    {
      boxDrag.doIt = false;
      isDialogueGameOver.SetActive(true);
      anim.enabled = false;
      chek = true;
    }

    // If the timer and the luggage count are both met in the same frame, the game-over branch sets
    // chek first, so no win is scored.
    if (AppController.luggageCount == 9 && chek == false)
    {
      isDialogueGameSuccess.SetActive(true);
      anim.enabled = false;
      AppController.SetScore(200);
      boxDrag.doIt = false;
      chek = true;
    }

  }
  // Fixed Ipdate Called every 1/50 of sec
	void FixedUpdate()
	{
    if (boxDrag.doIt == true )
    {
      timer -= Time.deltaTime;
      // Example: timer 75.4 gives s = 75, min = 1, s = 15, shown as "01 : 15".
      int s = (int)timer;
      min = s / 60;
      s = s % 60;
      minutess = min.ToString ();
      secondss = s.ToString ();
		
      if (secondss.Length == 1) 
      {
        secondss = "0" + secondss;
      } 
      if (minutess.Length == 1) 
      {
        minutess = "0" + minutess;
      } 
    }
    else
    {
      GetComponent<AudioSource>().Stop();
    }
	}
	void OnGUI()
	{
		testFont.fontSize = (int)AppController.getMWidth (50);
		totalTime = minutess + " : " + secondss;

    GUI.Label(new Rect(AppController.getMWidth(timerPosition.x), AppController.getMHeight(timerPosition.y), 0, 0), totalTime, testFont);
	}
}
