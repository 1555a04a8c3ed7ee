/*
 * Runs the start menu: it plays the menu music, and once a Start press has replayed the transition
 * and that transition reports done, it loads scene 2.
 */
using UnityEngine;

public class StartMenu : MonoBehaviour {
	public KButton StartButton;
	public KButton ExitButton;
	public KButton CreditsButton;
	public KButton MoreGames;
	public EMTransition trans;
	int buttonPressed=-1;
	// Use this for initialization
	void Start () {
		buttonPressed=-1;
		MusikPlayer.MPlayer.PlaySong("Menu","Musik",MusikPlayerState.CrossFeed,true);
		Application.targetFrameRate=45;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Buttons are read only while no transition is running, so a press cannot restart one that
		// is already playing.
		if (trans.Done) {
			if (buttonPressed == 0) {
				Application.LoadLevel (2);

			}
			CheckButtons ();
		}
	}
	void CheckButtons()
	{
		if (StartButton.State == StateButton.Pressed) {
			SoundEffectPlayer.EffectPlayer.PlayEffect("Button");
			buttonPressed=0;
			trans.Play(true);
			
		} 
	}
}
