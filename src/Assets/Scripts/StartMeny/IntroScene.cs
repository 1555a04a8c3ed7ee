/*
 * Intro scene. It fades the fead sprite in from alpha 0, and after 3 s or a click it activates the
 * transition object. After a further 2 s or click, once that transition reports done, it loads
 * scene 1 a single time.
 */
using UnityEngine;

public class IntroScene : MonoBehaviour {
	public EMTransition emt;
	private KTimer timer;
	private int Face;
	public SpriteRenderer fead;
	private Color C;
	private bool Loaded;
	// Use this for initialization
	void Start ()
	{
		C=Color.white;
		C.a=0;
		fead.material.color=C;
		timer=new KTimer();
		timer.Start(3);
		Loaded=false;
	}

	void Awake()
	{
		
	}
	// Update is called once per frame
	void Update () {
		// Alpha rises by 0.5 per second, so the sprite is opaque after 2 s.
		C.a+=Time.deltaTime*0.5f;
		fead.material.color=C;
		if (timer.Check () || Input.GetMouseButtonDown (0)) {
			Face++;
			if(Face==1)
			{
				timer.Start(2);
				emt.gameObject.SetActive(true);
			}
			else if(Face>=2)
			if(emt.Done)
			{
				if(!Loaded)
				{
					Application.LoadLevel(1);
				}
				Loaded=true;
			}
			
		}
	}
}
