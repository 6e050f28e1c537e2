/*
 * Lets an object be dragged freely by touch while its own sprite is hidden. When the touch ends,
 * the object snaps back to its saved position and scale with the sprite shown again. Touch input
 * is ignored while AppController.isDialogue is true.
 */
using UnityEngine;

public class SpriteChange : MonoBehaviour
{
    private SpriteRenderer sprite;
    private bool detected;
    private Vector2 offset;
    private Vector3 initialPosition;
    private Vector3 initialScale;

    void Awake()
    {
        initialPosition = transform.position;
        initialScale = transform.localScale;
    }

    /// <summary>
    /// Call this after moving the object to make its current position the new snap-back point.
    /// </summary>
    public void CallInitialPosition()
    {
        initialPosition = transform.position;
    }

    // Use this for initialization
    void Start()
    {
        sprite = gameObject.GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {

        // Only touch 0's phase is read; if the dialogue flag turns on mid-drag, the whole block is
        // skipped and the object stays where it is.
        if (Utility.isTouched() && AppController.isDialogue==false)
        {
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Began)
            {
                if (GetComponent<Collider2D>() == Physics2D.OverlapPoint(Utility.getPositionVector2()) )
                {
                    detected = true;
                    // The offset keeps the grab point under the finger; for example, an object at
                    // (2,1) touched at (1.5,1) gives an offset of (0.5,0), so it doesn't jump.
                    offset = new Vector2(transform.position.x - Utility.getPositionVector2().x,
                                         transform.position.y - Utility.getPositionVector2().y);
                }

            }
            if (detected)
            {
                gameObject.transform.GetComponent<SpriteRenderer>().enabled = false;
                transform.position = new Vector3(Utility.getPositionVector2().x + offset.x,
                                                 Utility.getPositionVector2().y + offset.y,
                                                 transform.position.z);
                    
            }
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && detected)
            {
                gameObject.transform.GetComponent<SpriteRenderer>().enabled = true;
                detected = false;
                transform.position = initialPosition;
                transform.localScale = initialScale;
            }
        }


    }

}
