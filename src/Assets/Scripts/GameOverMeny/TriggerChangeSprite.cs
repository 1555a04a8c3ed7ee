using UnityEngine;

public class TriggerChangeSprite : MonoBehaviour
{

	public Sprite changeTo;
	public Trigger m_trigger;
	private bool m_Used;
	public SpriteRenderer sprite;
	// Use this for initialization
	void Start ()
	{
		m_trigger = GetComponent<Trigger> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (m_Used)
			return;
		if (m_trigger.m_Inside) {
			// The sprite is swapped once; leaving does not restore it.
			m_Used = true;
			sprite.sprite = changeTo;
		}
	}
}
