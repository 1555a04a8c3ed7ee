using UnityEngine;

public class PressItem : MonoBehaviour {

    KButton button;

	// Use this for initialization
	void Start () {
	
        button = GetComponent<KButton>();
	}
	
	// Update is called once per frame
	void Update () {
        // Runs every frame while State stays Pressed, throwing at this object and locking the jump
        // each time.
        if(button.State == StateButton.Pressed)
        {
            ThrowTarget.instance.Throw(gameObject);
            KartJump.instace.Lock();
        }

	}
}
