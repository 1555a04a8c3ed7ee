/*
 * Toggles the language panel on each frame the toggle button reads Pressed; while the panel is
 * shown, any pressed language button passes its list position to KTranslation.ChangeLangIndex.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChangeLang : MonoBehaviour {

    public KButton button;
    public List<KButton> buttons;

    public GameObject LangBord;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    if(button.State == StateButton.Pressed)
	    {
	        LangBord.SetActive(!LangBord.activeInHierarchy);
	    }

        if(LangBord.activeInHierarchy)
        {
            for (int i = 0; i < buttons.Count; i++)
            {
                if (buttons[i].State == StateButton.Pressed)
                {
                    // The list order sets the language index, so the third button in the list
                    // selects index 2.
                    KTranslation.ChangeLangIndex(i);
                }
            }
        }
	}
}
