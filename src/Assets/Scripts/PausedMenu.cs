/*
 * Drives the pause menu's three buttons. Continue hides the menu, unpauses the game and fades the
 * music back up. Main Menu or Level Menu starts the screen transition, switches to menu music and
 * records which scene to load. The buttons are read in LateUpdate, and KButton holds Pressed from
 * one LateUpdate to the next, so each press is seen once whatever the script order.
 */
using UnityEngine;

public class PausedMenu : MonoBehaviour {

    public KButton Continue;

    public KButton MainMenu;
    public KButton LevelMenu;

    private bool m_toMenu;

    private float m_Timer;
    void Start()
    {
        
    }

    bool main;
    void LateUpdate()
    {
        if (!m_toMenu)
        {
            if (MainMenu && MainMenu.State == StateButton.Pressed)
            {
                // From here on m_toMenu stops the buttons being read on later frames, so presses
                // during the transition are ignored.
                WorldHelper.transition.Play(true);
                m_toMenu = true;
                m_Timer = 1;

                MusikPlayer.MPlayer.PlaySong("Menu", "Musik", MusikPlayerState.CrossFeed, true);
                SoundEffectPlayer.EffectPlayer.PlayEffect("Button");

                main = true;
            }
            if (LevelMenu && LevelMenu.State == StateButton.Pressed)
            {
                WorldHelper.transition.Play(true);
                m_toMenu = true;
                m_Timer = 1;

                MusikPlayer.MPlayer.PlaySong("Menu", "Musik", MusikPlayerState.CrossFeed, true);
                SoundEffectPlayer.EffectPlayer.PlayEffect("Button");

                main = false;
            }
            if (Continue && Continue.State == StateButton.Pressed)
            {
                gameObject.SetActive(false);
                Continue.State = StateButton.Nothing;
                WorldHelper.GamePaused = false;

                MusikPlayer.MPlayer.FeadToVolume("Musik", 1, 2);
                SoundEffectPlayer.EffectPlayer.PlayEffect("Button");
            }
        }
        else
        {
            if (WorldHelper.transition.Done)
            {
                // The countdown starts only once the transition reports Done, so scene 1 (main) or
                // scene 2 loads one second after the transition ends, not one second after the
                // press.
                m_Timer -= Time.deltaTime;
                if (m_Timer <= 0)
                {
                    if (main)
                    {
                        Application.LoadLevel(1);
                    }
                    else
                    {
                        Application.LoadLevel(2);
                    }
                }
            }
        }
    }
}
