using UnityEngine;

/// <summary>
/// Swaps in the handl sprite and hides indic once the collider is clicked; nothing switches it
/// back.
/// </summary>
public class HandlesDown : MonoBehaviour
{
    public Sprite handl;
    SpriteRenderer handlee;
    public GameObject indic;
    // Use this for initialization
    void Start()
    {

        handlee = gameObject.GetComponent<SpriteRenderer>();
    }
    // Update is called once per frame
    void Update()
    {
        if (Utility.isClicked_2D(GetComponent<Collider2D>()))
        {
            indic.SetActive(false);
            handlee.sprite = handl;
        }
    }
}
