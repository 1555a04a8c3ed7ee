using UnityEngine;

public class KillStone : MonoBehaviour {

	// Use this for initialization
	void Start () {

        WarningText.instans.obj.Add(gameObject);
	    
	}

}
