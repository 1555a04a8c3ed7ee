/*
 * Registers itself as WorldHelper.CameraSign so other code can call ShowWarning. That method
 * places a copy of the warning at the given index as a child, one unit forward in local space.
 */
using System.Collections.Generic;
using UnityEngine;

public class ShowCameraSign : MonoBehaviour {

    public List<GameObject> warnings;

    void Awake()
    {
        WorldHelper.CameraSign = this;
    }
	
	// Update is called once per frame
	void Update () {
	}

    public void ShowWarning(int Warningid)
    {
        GameObject obj = Instantiate(warnings[Warningid]) as GameObject;
        obj.transform.parent = transform;
        obj.transform.localPosition = Vector3.forward;
    }
}
