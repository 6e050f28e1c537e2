using UnityEngine;

public class Scenehandler : MonoBehaviour
{
    public GameObject isisDialogueActive;
    /// <summary>
    /// Static task flags live across scene loads, so they must be cleared by hand.
    /// </summary>
    public static bool[] end = new bool[4];
    public static bool[] pillowend = new bool[3];
    public static bool[] headphone = new bool[3];
    public static bool[] candy = new bool[3];
    public static bool[] drinking = new bool[3];
    float counter=0;
    // Use this for initialization
    void Start ()
    {
    
    }

    /// <summary>
    /// Clears the task flags when enabled, and the pillows start again from the first kid.
    /// </summary>
    void OnEnable()
    {
        for (int i = 0; i < end.Length; i++)
        {
            end[i] = false;
        }
        for (int i = 0; i < 3; i++)
        {
            pillowend[i] = false;
            headphone[i] = false;
            candy[i] = false;
            drinking[i] = false;
        }
        PillowDrag.chekkk = 0;

    }
	
    // Update is called once per frame
    void Update ()
    {
        if (end [0] == true && end [1] == true && end [2] == true && end [3] == true) {
			// Grows by 0.05 per frame, so the dialogue appears after about 60 frames once all four
			// tasks are done.
			counter+=0.05f;
			if(counter>=3)
			{
            	isisDialogueActive.SetActive(true);
			}
        
		}
		// Escape clears every task flag and both counters.
		if (Input.GetKey (KeyCode.Escape)) {
			end[0]=false;
			end[1]=false;
			end[2]=false;
			end[3]=false;
			objectintobox.counter=0;
			dustbin.cunter=0;
			for(int i=0;i<3;i++)
			{
			pillowend[i] = false;
			headphone[i] = false;
			candy[i] = false;
			drinking[i] = false;
			}
		}
    }
}
