/*
 * Moves this object's position through a series of offsets and then returns it to where it was.
 * Setting Skaka, directly or through SkakaNow, makes the next Update call StartSkak, which removes
 * any current offset and loads Counter from TotalSkak. CalcSkak then subtracts one new offset
 * every SkakBetweenTime seconds until Counter runs out. The total is then removed at once, or
 * eased out by GoBack when LerpBack is set. m_SkakaOff records how far the position has moved, so
 * every step that changes the position updates it too.
 */
using UnityEngine;

public class KSkaka : MonoBehaviour
{
	public bool AddTo = true;
	public Vector3 Power = new Vector3(1, 1, 1);
	public float TotalSkak;
	public float SkakBetweenTime;
	public Vector3 RandomSkakNr;
    public bool AllwaysFromCenter = true;
    public bool LerpBack;
    public bool RandomOFF;

	private float m_SkakBetweenTime;
	private Vector3 m_SkakaOff;
	private Vector3 m_randomNr;
	private bool m_LerpingBack;

	public bool Skaka;
	public float Counter;
	public int SkakId;

	private Vector3 m_SkakDiff;

	private void Awake()
	{
		WorldHelper.skaka = this;
	}

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update ()
	{
		if(Skaka)StartSkak();

		if(Counter > 0)
			CalcSkak();

		if(m_LerpingBack)
			GoBack();
	}

	private void GoBack()
	{
		// Once the remaining offset is shorter than one unit, it is removed in a single step and
		// the lerp-back ends.
		if(m_SkakaOff.magnitude < 1 && m_SkakaOff.magnitude > -1)
		{
			m_LerpingBack = false;
			transform.position -= m_SkakaOff;
			m_SkakDiff = Vector3.zero;
			m_SkakaOff = Vector3.zero;
		}
		else
		{
			// Moves the offset a fraction deltaTime × 10 of the way to zero and shifts the
			// position by only the part removed; at 60 fps an offset of 6 becomes about 5 and the
			// object moves back by 1.
			m_SkakDiff = m_SkakaOff;
			m_SkakaOff = Vector3.Lerp(m_SkakaOff, Vector3.zero, Time.deltaTime * 10);

			transform.position -= m_SkakDiff - m_SkakaOff;
		}
	}

	private void CalcSkak()
	{
		m_SkakBetweenTime -= Time.deltaTime;
		if(m_SkakBetweenTime <= 0)
		{
            if (!RandomOFF)
            {
                if (RandomSkakNr.x != 0) m_randomNr.x = Random.Range(-RandomSkakNr.x, RandomSkakNr.x) * Power.x;
                if (RandomSkakNr.y != 0) m_randomNr.y = Random.Range(-RandomSkakNr.y, RandomSkakNr.y) * Power.y;
                if (RandomSkakNr.z != 0) m_randomNr.z = Random.Range(-RandomSkakNr.z, RandomSkakNr.z) * Power.z;
            }
            else
            {
                m_randomNr.x = RandomSkakNr.x * Power.x;
                m_randomNr.y = RandomSkakNr.y * Power.y;
                m_randomNr.z = RandomSkakNr.z * Power.z;
            }

            if (AllwaysFromCenter)
            {
                transform.position -= m_SkakaOff;
                m_SkakDiff = Vector3.zero;
                m_SkakaOff = Vector3.zero;
            }
			transform.position -= m_randomNr;

			m_SkakaOff -= m_randomNr;

			// Adding the interval instead of assigning it keeps the leftover time, so steps stay
			// on schedule; with TotalSkak 5 and SkakBetweenTime 0.05 the first step comes on the
			// starting frame and the fifth about 0.2 s later.
			m_SkakBetweenTime += SkakBetweenTime;
			Counter--;
		}
		if(Counter <= 0)
        {
            if (LerpBack)
            {
                m_LerpingBack = true;
            }
            else
            {
                transform.position -= m_SkakaOff;
                m_SkakaOff = Vector3.zero;
                m_SkakDiff = Vector3.zero;
            }
		}
	}


	public void StartSkak()
	{
        transform.position -= m_SkakaOff;
        m_SkakDiff = Vector3.zero;
        m_SkakaOff = Vector3.zero;
		// Skaka is cleared only when a new run can start; while steps or a lerp-back are still in
		// progress it stays set, and StartSkak repeats on later frames.
		if(Counter <= 0 && !m_LerpingBack)
		{
			m_SkakBetweenTime = 0;
			Skaka = false;
			Counter = TotalSkak;
		}
		SkakId++;
	}

	public void SkakaNow(float power)
	{
		Power = Vector3.one * power;
		Skaka = true;
	}

	public void SkakaNow(Vector3 power)
	{
		Power.x = power.x;
		Power.y = power.y;
		Power.z = power.z;
		Skaka = true;
	}
}
