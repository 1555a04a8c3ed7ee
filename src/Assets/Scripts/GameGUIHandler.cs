/*
 * Reads the menu and restart buttons each frame. A menu press toggles the menu panel, the world
 * pause flag and the music volume together. A restart press calls Restart on the StartLevel
 * component of the same object, but only when it allows a restart.
 */
using UnityEngine;

public class GameGUIHandler : MonoBehaviour {

    StartLevel level;

    public KButton Restart;
    public KButton MenueScreen;

    public GameObject MenuObj;

	// Use this for initialization
	void Start () {
        level = GetComponent<StartLevel>();
	}
	
	// Update is called once per frame
	void Update () {

        // Either button may be left unassigned, and the null checks skip it. Because restart is in
        // the else branch, a menu press in the same frame wins and the restart press is ignored.
        if(MenueScreen && MenueScreen.State == StateButton.Pressed)
        {
            SoundEffectPlayer.EffectPlayer.PlayEffect("Button");

            if (MenuObj.activeInHierarchy)
            {
                MenuObj.SetActive(false);
                WorldHelper.GamePaused = false;
                MusikPlayer.MPlayer.FeadToVolume("Musik", 1, 2);
            }
            else
            {
                MenuObj.SetActive(true);
                WorldHelper.GamePaused = true;
                MusikPlayer.MPlayer.FeadToVolume("Musik", 0.4f, 2);
            }
        }
        else if (Restart && level.CanRestart && Restart.State == StateButton.Pressed)
        {
            level.Restart();
            SoundEffectPlayer.EffectPlayer.PlayEffect("Button");
        }
	}
}
