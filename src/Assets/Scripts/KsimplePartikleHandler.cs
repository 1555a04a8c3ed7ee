/*
 * Keeps a fixed pool of particles created in Awake and restarts them one by one at random
 * intervals. Awake clones PartikleCount objects, each from a random prefab in partikel, under
 * Parent and inactive. Update calls Spawn every m_timeBetween.x to m_timeBetween.y seconds, and
 * Spawn starts the next pool entry at pos with a rotation from FollowRotation or RotationDir.
 */
using UnityEngine;
using System.Collections.Generic;

public class KsimplePartikleHandler : MonoBehaviour
{
	public int PartikleCount = 30;
	public KsimplePartikle[] partikels;
	public List<GameObject> partikel;
	public Transform Parent;
	int i;
	public Vector2 m_timeBetween = new Vector2(0.2f, 0.5f);
	public Transform pos;
	public Vector3 m_SpawnRange;
	public Vector2 ForcePower;
	public Vector2 ForceAcceleration;
	public Vector3 RotationDir;
	public float RotationPower;
	public float ASpeed;
	public float StartA = 1.0f;
	public Transform FollowRotation;
	private Quaternion tempRotation;
	private float m_betweenCounter;
	private int m_counter = 0;
	public Vector3 addScale;
	// Use this for initialization
	void Awake()
	{
		if(!Parent)
			Parent = transform;
		if(!pos)
			pos = transform;
		
		partikels = new KsimplePartikle[PartikleCount];
		
		for(i = 0; i < PartikleCount; i++)
		{
			// partikel must be non-empty, and each prefab must carry a KsimplePartikle.
			partikels[i] =  ((GameObject)Instantiate(partikel[Random.Range(0, partikel.Count)])).GetComponent<KsimplePartikle>();
			partikels[i].transform.parent = Parent;
			
			partikels[i].gameObject.SetActive(false);
		}
	}
	
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		m_betweenCounter -= Time.deltaTime;
		if(m_betweenCounter <= 0)
		{
			// m_betweenCounter starts at 0, so the first spawn happens on the first frame.
			m_betweenCounter = Random.Range(m_timeBetween.x, m_timeBetween.y);
			
			Spawn();
		}
	}
	
	public void Spawn()
	{
		if(FollowRotation)
		{
			tempRotation = FollowRotation.rotation;
		}
		else
		{
			tempRotation = Quaternion.LookRotation(RotationDir);
		} 
		
		partikels[m_counter].StartPartikle(pos.position, 
		                                 Random.Range(ForcePower.x, ForcePower.y), 
		                                 Random.Range(ForceAcceleration.x, ForceAcceleration.y),
		                                 RotationPower,
		                                 tempRotation,
		                                 StartA,
										   ASpeed,
										   addScale
		                                 );
		m_counter++;
		// Round robin: with 30 particles, the 31st spawn restarts particle 0 even if it is still
		// visible.
		if(m_counter >= PartikleCount)
			m_counter = 0;
	}
}
