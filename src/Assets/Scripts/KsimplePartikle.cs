/*
 * A pooled sprite particle: StartPartikle resets and activates it. Each Update then moves it along
 * its forward direction at RotationPower units per second, which grows by ForceAcceleration per
 * second. It also fades alpha by Aspeed per second and grows scale by AddScale, deactivating the
 * object once alpha falls below zero.
 */
using UnityEngine;

public class KsimplePartikle : MonoBehaviour
{
	public float ForcePower;
	public float ForceAcceleration;
	public float RotationPower;
	private Vector3 pos;
	public Color C;
	SpriteRenderer sprite;
	private float Aspeed;
	private Vector3 AddScale;
	// Use this for initialization
	void Start ()
	{
		sprite = this.GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		RotationPower += ForceAcceleration * Time.deltaTime;
		pos += transform.forward * RotationPower * Time.deltaTime;
		transform.position = pos;

		C.a -= Time.deltaTime * Aspeed;
		if(AddScale.magnitude > 0)
			transform.localScale += AddScale * Time.deltaTime;
		
		sprite.color = C;
		
		// With StartA 1 and ASpeed 2, the particle deactivates after about 0.5 s.
		if(C.a < 0)
		{
			gameObject.SetActive(false);
		}
	}

	public void StartPartikle(Vector3 startpos, float forcePower, float forceAcceleration, float rotationPower, Quaternion StartRotation, float StartA, float ASpeed, Vector3 addScale)
	{

		transform.localScale = Vector3.one;
		
		AddScale = addScale;
		pos = startpos;
		transform.position = startpos;
				
		transform.rotation = StartRotation;
		ForcePower = forcePower;
		ForceAcceleration = forceAcceleration;
		RotationPower = rotationPower;
		
		C = Color.white;
		C.a = StartA;
		Aspeed = ASpeed;
		
		gameObject.SetActive(true);
	}
}
