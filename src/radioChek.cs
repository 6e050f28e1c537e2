/*
 * Each radio button switches on once when clicked. It hides the radio's first child, swaps in the
 * on sprites, plays a sound and adds one to the shared counts; once count reaches 10, it fires the
 * radio's my trigger.
 */
using UnityEngine;

public class radioChek : MonoBehaviour {
	public static int count = 0;
	private SpriteRenderer buttons;
	
	 
	bool[] chek = new bool[10];
	
	public GameObject radio;
	private Animator anim;
	private SpriteRenderer lights;
	public Sprite onbuttton, oNlIght;
	public static int countnext2;
	public int indPasChek;
	void Awake()
	{
		for (int i=0; i<chek.Length; i++) {
			chek[i] = false;
		}
	}
	
	// Use this for initialization
	void Start () {
		buttons = gameObject.GetComponent<SpriteRenderer> ();
		lights = gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>();
		anim = radio.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		// indPasChek must be 0 to 9 for the ten-entry chek. Each instance has its own array, so
		// this check only blocks repeat clicks on the same button.
		if (Utility.isClicked_2D(GetComponent<Collider2D>()) && chek[indPasChek] == false) {
			radio.transform.GetChild(0).gameObject.SetActive(false);
			count++;
			countnext2++;
			chek[indPasChek] = true;
			if(AppController.isMusic)
			{
				GetComponent<AudioSource>().Play();
			}
			buttons.sprite = onbuttton;
			lights.sprite = oNlIght;
			if(count>=10)
			{
				anim.SetTrigger("my");
				
			}
		}
	}
}
