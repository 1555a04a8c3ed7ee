using UnityEngine;

public class Rotate : MonoBehaviour {

    public float RotationSpeed = 180;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    transform.Rotate(Vector3.forward * RotationSpeed * Time.deltaTime);
	}
}
