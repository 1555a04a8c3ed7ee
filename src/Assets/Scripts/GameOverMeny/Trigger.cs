/*
 * Each frame, this polls the child KTriggerCheck components gathered in Start. When any of them
 * reports Triggerd, it can make a Dynimit on the hit object explode, sets m_Inside, and flips
 * HittState between 1 and 2.
 */
using UnityEngine;

public class Trigger : MonoBehaviour
{

	public int m_CounterTrigger = 0;
	public bool CheckPlayer = true;
	public bool CheckDynamit = true;
	public bool m_Inside;
	public bool Once;
	public int HittState;
	public KTriggerCheck[] triggers;
	private bool m_triggerd;
	private Dynimit isDynamit;
	void Start ()
	{
		triggers = GetComponentsInChildren<KTriggerCheck> ();
	}

	// Update is called once per frame
	void Update ()
	{

		// When Once is set, polling stops after the first hit until something else clears
		// m_Inside.
		if (Once)
			if (m_Inside)
				return;
	
			m_triggerd = false;
		for (int i = 0; i < triggers.Length; i++) {
			if (triggers [i].Triggerd) {
				if (CheckDynamit) {
					isDynamit = triggers [i].C.gameObject.GetComponent<Dynimit> ();
					if (isDynamit)
						isDynamit.Explode ();
				}
				m_triggerd = true;
			}

		}
		
		

		if (!m_triggerd) {
			m_Inside = false;
		} else {
			if (HittState == 1)
				HittState = 2;
			else
				HittState = 1;
			m_Inside = true;
		}
		
		
	}
}
