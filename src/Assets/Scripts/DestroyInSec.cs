using UnityEngine;

public class DestroyInSec : MonoBehaviour {

    public float sec = 1;

	// Update is called once per frame
	void Update () {
	    // Counts down in scaled time; a start value of zero or less destroys the object on its
	    // first frame.
	    sec -= Time.deltaTime;

        if(sec <= 0)
        {
            Destroy(gameObject);
        }
	}
}
