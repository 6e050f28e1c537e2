/*
 * Shows the AppController score as a GUI label. Update copies the score into a static string, and
 * OnGUI scales the font size and position through getMWidth and getMHeight.
 */
using UnityEngine;

public class Score : MonoBehaviour {

    public GUIStyle bubbleStyle;
    public int fontSize;
    public Color fontColor;


    static private string _bubbleTxt;
    public Vector2 rectPosition;
    
  // Use this for initialization
    void Awake()
    {
      bubbleStyle.normal.textColor = fontColor;
    }

    void Start () 
  {
  
  }
  
  // Update is called once per frame
  void Update () 
  {
    _bubbleTxt = AppController.GetScore().ToString();

  }
  
    void OnGUI()
    {
      bubbleStyle.fontSize = Mathf.FloorToInt(AppController.getMWidth(fontSize));
      GUI.Label(new Rect(AppController.getMWidth(rectPosition.x), AppController.getMHeight(rectPosition.y), 0, 0), _bubbleTxt, bubbleStyle);
    }


}
