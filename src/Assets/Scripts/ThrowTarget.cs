/*
 * Flies a dynamite object from ThrowPoint to the target given to Throw and destroys the target on
 * arrival. Throw aims the dynamite's local down axis at the target, tilts it 20 degrees so the
 * flight starts off the straight line, and records the starting distance. Update moves it along
 * local down, gaining A units per second of speed, and steers it back toward the target. Within
 * one unit it is hidden and the target destroyed. Other scripts reach it through the static
 * instance set in Start.
 */
using UnityEngine;


public class ThrowTarget : MonoBehaviour {

    public GameObject Dynamit;

    public static ThrowTarget instance;

    bool m_throw;
    GameObject target;

    public float A = 5;
    float m_currentSpeed;
    public float RotationSpeed = 170;
    public float Speed = 20;

    public GameObject ThrowPoint;

    public KsimpleAnimation animation;

	// Use this for initialization
	void Start () {
        instance = this;
	}
    float m_startS;
	// Update is called once per frame
	void Update () {
	    if(m_throw)
	    {
            m_currentSpeed += Time.deltaTime * A;

	        float curentDist = Vector2.Distance(Dynamit.transform.position,target.transform.position);
            // The clamp keeps the distance at least one unit short of the starting distance, so
            // the steering factor below is never under 1 × RotationSpeed.
            curentDist = Mathf.Clamp(curentDist, 0,m_startS - 1);
            
            if(curentDist < 1)
            {
                Dynamit.SetActive(false);
                m_throw = false;
                Destroy(target);
                return;
            }
            // Turns remaining distance into distance covered; times RotationSpeed it becomes the
            // Lerp factor, which Quaternion.Lerp clamps to 1, so with the default 170 the dynamite
            // snaps to face the target every frame.
            curentDist = m_startS - curentDist;
            Vector3 dir = -Dynamit.transform.up * Time.deltaTime * m_currentSpeed;
            dir.z = 0;
            Dynamit.transform.position += dir;

            Vector3 Target = Dynamit.transform.position - target.transform.position;
            Target.Normalize();

            Dynamit.transform.rotation = Quaternion.Lerp(Dynamit.transform.rotation, Quaternion.LookRotation(Vector3.forward, Target), curentDist * RotationSpeed);

	    }
	}

    public void Throw(GameObject Target)
    {
        animation.AnimationStart();
        m_currentSpeed = Speed;

        target = Target;
        Dynamit.transform.position = ThrowPoint.transform.position;

        Vector3 dir = Dynamit.transform.position - target.transform.position;
        // Using dir as the up vector points local up away from the target, so moving along −up
        // heads toward it.
        ThrowPoint.transform.rotation = Quaternion.LookRotation(Vector3.forward,dir);

        ThrowPoint.transform.Rotate(Vector3.forward * 20);

        Dynamit.transform.rotation = ThrowPoint.transform.rotation;

        m_throw = true;
        Dynamit.SetActive(true);

        m_startS = Vector2.Distance(Dynamit.transform.position, target.transform.position);
    }
}
