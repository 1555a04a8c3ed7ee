/*
 * Holds a list of help text objects, reached through the static obj that is set in Awake.
 * SetActive shows or hides one text by list index, and Restart hides them all.
 */
using System.Collections.Generic;
using UnityEngine;

public class HelpCameraScreen : MonoBehaviour {

    public static HelpCameraScreen obj;

    void Awake()
    {
        obj = this;
    }

    public List<GameObject> texts;

	// Use this for initialization
	void Start () {
	
	}

    public void SetActive(bool on,int i)
    {
        texts[i].SetActive(on);
    }

    public void Restart()
    {
        for (int i = 0; i < texts.Count; i++)
        {
            texts[i].SetActive(false);
        }
    }

	// Update is called once per frame
	void Update () {
	}
}
