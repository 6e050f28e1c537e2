using UnityEngine;
/// <summary>
/// Drags a pillow into a bed. The static chekkk turn is shared by every PillowDrag; each pillow
/// keeps its own touch state.
/// </summary>
public class PillowDrag : MonoBehaviour
{
    Vector2 offset;
    bool detected = false;
    Vector3 initialPosition;
    Vector3 initialScale;
    public GameObject[] bachy;
    public static int chekkk;
    public static bool pillo;
    public GameObject indicator;
    
    // Use this for initialization
    void Awake()
    {
        // Saved as a local position because the release restores localPosition.
        initialPosition = transform.localPosition;
        initialScale = transform.localScale;
    }
    void Start()
    {

    }
    public void CallInitialPosition()
    {
        initialPosition = transform.localPosition;
    }
    
    // Update is called once per frame
    void Update()
    {
        // Marks task 0 done once all three pillows are placed; this runs every frame on every
        // pillow.
        if (Scenehandler.pillowend[0] == true && Scenehandler.pillowend[1] == true && Scenehandler.pillowend[2] == true)
        {
            Scenehandler.end[0] = true;
        }

        
        if (Utility.isTouched() && !AppController.isDialogue)
        {
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Began)
            {
                // A drag only starts when the topmost collider under the touch is this pillow's
                // own.
                if (GetComponent<Collider2D>() == Physics2D.OverlapPoint(Utility.getPositionVector2()))
                {
                    indicator.SetActive(true);
                    detected = true;

                    // Offset keeps the grab point under the finger, e.g. pillow at (2,1) touched
                    // at (1.5,1) gives offset (0.5,0).
                    offset = new Vector2(transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
                }
            }
            if (detected == true)
            {
                // Raised to order 8 while dragged and returned to 6 on release.
                gameObject.GetComponent<Renderer>().sortingLayerName = "Background";
                gameObject.GetComponent<Renderer>().sortingOrder = 8;
                transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
            }
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended)
            {
                if (detected == true)
                {
                    indicator.SetActive(false);
                    // Only the kid at index chekkk is tested; a placed pillow moves it on to the next
                    // kid, so the kids are served in turn.
                    if (gameObject.GetComponent<Collider2D>().bounds.Intersects(bachy[chekkk].GetComponent<Collider2D>().bounds))
                    {
                        pillo = true;
                        // Child 1 of the bed is shown and child 0's sprite is turned on to show
                        // the pillow in place.
                        bachy[chekkk].transform.GetChild(1).gameObject.SetActive(true);
                        bachy[chekkk].transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = true;
                        Scenehandler.pillowend[chekkk] = true;
                        chekkk = (chekkk + 1) % bachy.Length;
                    }
                    detected = false;
                    gameObject.GetComponent<Renderer>().sortingLayerName = "Default";
                    gameObject.GetComponent<Renderer>().sortingOrder = 6;
                    // The pillow snaps back even after a hit; the bed children stand in for it.
                    transform.localPosition = initialPosition;
                    transform.localScale = initialScale;

                }
            }
        }

    }
}
