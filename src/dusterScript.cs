/*
 * Lets a duster be dragged by touch to rub away five targets: three dust objects and two water
 * objects. Each frame the duster overlaps a target, that target's alpha drops by 0.05, down to
 * about zero. The current alphas live in static Colors so that handler2 can check them without a
 * reference; it waits until every one is at 0.3 or below. While dragging, each target's first
 * child is shown and a sound loops if music is on. On release the children are hidden, the sound
 * stops and the duster goes back to where it started.
 */
using UnityEngine;

public class dusterScript : MonoBehaviour
{

    Vector2 offset;
    bool detected;
    Vector3 initialPosition;
    Vector3 initialScale;



    public GameObject dust;
    public GameObject dust2;
	public GameObject dust3;
	public GameObject water;
	public GameObject water2;
    SpriteRenderer dust1;
    SpriteRenderer dustt2;
    SpriteRenderer dustt3;
	SpriteRenderer waterSprite;
	SpriteRenderer waterSprite2;
    /// <summary>
    /// These five Colors hold the working alphas. They are static, so they are shared by all
    /// instances, and each Awake reloads them from the sprites.
    /// </summary>
    public static Color dustkhatam;
    public static Color dustkhatam2;
    public static Color dustkhatam3;
	public static Color waterkhatam;
	public static Color waterkhatam2;
 
    // Use this for initialization
    void Awake()
    {
        initialPosition = transform.localPosition;
        initialScale = transform.localScale;

        dust1 = dust.GetComponent<SpriteRenderer>();
        dustt2 = dust2.GetComponent<SpriteRenderer>();
        dustt3 = dust3.GetComponent<SpriteRenderer>();
		waterSprite = water.GetComponent<SpriteRenderer> ();
		waterSprite2 = water2.GetComponent<SpriteRenderer> ();
        // The fade starts from whatever color each sprite has in the scene.
        dustkhatam = new Color(dust1.color.r, dust1.color.g, dust1.color.b, dust1.color.a);
        dustkhatam2 = new Color(dustt2.color.r ,dustt2.color.g, dustt2.color.b, dustt2.color.a);
        dustkhatam3 = new Color(dustt3.color.r, dustt3.color.g, dustt3.color.b, dustt3.color.a);
		waterkhatam = new Color (waterSprite.color.r, waterSprite.color.g, waterSprite.color.b, waterSprite.color.a);
		waterkhatam2 = new Color (waterSprite2.color.r, waterSprite2.color.g, waterSprite2.color.b, waterSprite2.color.a);
    }
    /// <summary>
    /// Saves the current local position, which the release then restores, so the duster returns
    /// here instead of its Awake position.
    /// </summary>
    public void CallInitialPosition()
    {
        initialPosition = transform.localPosition;
    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // A fully faded target keeps its child hidden, because these checks run at the top of
        // every frame. A child shown by a touch on a target at exactly zero alpha is hidden again
        // at the start of the next frame.
        if (dustkhatam.a <= 0)
        {
            dust1.transform.GetChild(0).gameObject.SetActive(false);
        }
        if (dustkhatam2.a <= 0)
        {
            dust2.transform.GetChild(0).gameObject.SetActive(false);
        }
        if (dustkhatam3.a <= 0)
        {
            dust3.transform.GetChild(0).gameObject.SetActive(false);
        }
		if (waterkhatam.a <= 0)
		{
			water.transform.GetChild(0).gameObject.SetActive(false);
		}
		if (waterkhatam2.a <= 0)
		{
			water2.transform.GetChild(0).gameObject.SetActive(false);
		}
      
        if (Utility.isTouched()&& !AppController.isDialogue )
        {
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Began)
                if (GetComponent<Collider2D>() == Physics2D.OverlapPoint(Utility.getPositionVector2()))
                {
					// Only targets with an alpha of zero or more have their children shown.
					if(dust1.transform.GetChild(0).gameObject.activeSelf==false&&dustkhatam.a>=0)
						dust1.transform.GetChild(0).gameObject.SetActive(true);
					if(dust2.transform.GetChild(0).gameObject.activeSelf==false&&dustkhatam2.a>=0)
						dust2.transform.GetChild(0).gameObject.SetActive(true);
					if(dust3.transform.GetChild(0).gameObject.activeSelf==false&&dustkhatam3.a>=0)
						dust3.transform.GetChild(0).gameObject.SetActive(true);
					if(water.transform.GetChild(0).gameObject.activeSelf==false&&waterkhatam.a>=0)
						water.transform.GetChild(0).gameObject.SetActive(true);
					if(water2.transform.GetChild(0).gameObject.activeSelf==false&&waterkhatam2.a>=0)
						water2.transform.GetChild(0).gameObject.SetActive(true);
					
					detected = true;
                    offset = new Vector2(transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);

                }



            // Detected stays true across frames until the touch ends. All five targets are tested
            // each frame, so a duster over several targets fades each of them at once.
            if (detected == true)
            {
                if (gameObject.GetComponent<Collider2D>().bounds.Intersects(dust.GetComponent<Collider2D>().bounds))
                {
                    // The sound plays only when it is not already playing, so it is not restarted
                    // every frame.
                    if(AppController.isMusic)
                        {
                            if (!GetComponent<AudioSource>().isPlaying)
                                GetComponent<AudioSource>().Play();
                        }
                    // Starting from alpha 1, it takes about 20 overlapping frames to reach zero.
                    // Float rounding can leave the alpha slightly above zero, and one more step
                    // then takes it a little below. The guard stops any further steps after that.
                    if (dustkhatam.a > 0)
                    {

                        dustkhatam.a -= 0.05f;
                    }
                    dust1.color = dustkhatam;
                }
                if (gameObject.GetComponent<Collider2D>().bounds.Intersects(dust2.GetComponent<Collider2D>().bounds))
                {
                    if(AppController.isMusic)
                        {
                            if (!GetComponent<AudioSource>().isPlaying)
                                GetComponent<AudioSource>().Play();
                        }
                    if (dustkhatam2.a > 0)
                    {
                        dustkhatam2.a -= 0.05f;
                    }
                    dustt2.color = dustkhatam2;
                }
                if (gameObject.GetComponent<Collider2D>().bounds.Intersects(dust3.GetComponent<Collider2D>().bounds))
                {
                    if (AppController.isMusic)
                    {
                        if (!GetComponent<AudioSource>().isPlaying)
                            GetComponent<AudioSource>().Play();
                    }
                    if (dustkhatam3.a > 0)
                    {
                       
                        dustkhatam3.a -= 0.05f;

                    }
                    dustt3.color = dustkhatam3;
                }
                if (gameObject.GetComponent<Collider2D>().bounds.Intersects(water.GetComponent<Collider2D>().bounds))
                {
                    if (AppController.isMusic)
                    {
                        if (!GetComponent<AudioSource>().isPlaying)
                            GetComponent<AudioSource>().Play();
                    }
                    if (waterkhatam.a > 0)
                    {
                        
                        waterkhatam.a -= 0.05f;
                        
                    }
                    waterSprite.color = waterkhatam;
                }
                if (gameObject.GetComponent<Collider2D>().bounds.Intersects(water2.GetComponent<Collider2D>().bounds))
                {
                    if (AppController.isMusic)
                    {
                        if (!GetComponent<AudioSource>().isPlaying)
                            GetComponent<AudioSource>().Play();
                    }
                    if (waterkhatam2.a > 0)
                    {
                        
                        waterkhatam2.a -= 0.05f;
                        
                    }
                    waterSprite2.color = waterkhatam2;
                }

				// While dragged, the duster is drawn on the Background layer at order 8. On
				// release it goes back to Default at order 6.
				gameObject.GetComponent<Renderer>().sortingLayerName = "Background";
				gameObject.GetComponent<Renderer>().sortingOrder = 8;
                transform.position = new Vector3(Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
            }
            

            if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended)
            {
                if (detected == true)
                {
					// Stops the rubbing sound whether or not it was playing.
					GetComponent<AudioSource> ().Stop ();
					if(dust1.transform.GetChild(0).gameObject.activeSelf==true&&dustkhatam.a>=0)
						dust1.transform.GetChild(0).gameObject.SetActive(false);
					if(dust2.transform.GetChild(0).gameObject.activeSelf==true&&dustkhatam2.a>=0)
						dust2.transform.GetChild(0).gameObject.SetActive(false);
					if(dust3.transform.GetChild(0).gameObject.activeSelf==true&&dustkhatam3.a>=0)
						dust3.transform.GetChild(0).gameObject.SetActive(false);
					if(water.transform.GetChild(0).gameObject.activeSelf==true&&waterkhatam.a>=0)
						water.transform.GetChild(0).gameObject.SetActive(false);
					if(water2.transform.GetChild(0).gameObject.activeSelf==true&&waterkhatam2.a>=0)
						water2.transform.GetChild(0).gameObject.SetActive(false);

                    detected = false;
					gameObject.GetComponent<Renderer>().sortingLayerName = "Default";
					gameObject.GetComponent<Renderer>().sortingOrder = 6;
                    // Restores the local position saved in Awake or by CallInitialPosition.
                    transform.localPosition = initialPosition;
                    transform.localScale = initialScale;
                }
            }
        }
        	
    }
}
