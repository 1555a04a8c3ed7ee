/*
 * Shows end-of-level results and handles two buttons. SetData takes the targets and results, banks
 * the collected coins and records the highest level reached. It fills three score zones (time,
 * coins, dynamite), animating a star for each target met and colouring its text WinColor or
 * LoseColor, then saves the star count if it beats the stored one. Next Level hands off to
 * WorldHelper.startLevel at once. Level Menu plays the transition and loads scene 2 one second
 * after it finishes.
 */
using System.Collections.Generic;
using UnityEngine;

public class WinMenu : MonoBehaviour
{

    public KButton NextLevel;

    public KButton LevelMenu;

    private bool m_toMenu;

    public List<scoreZone> m_zones;
    public Color WinColor;
    public Color LoseColor;

    private float m_Timer;
    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// GetColor increments this, not SetData's own checks, so a zone adds a star only when its
    /// Text1 is assigned and Set runs.
    /// </summary>
    int stars;

    // Update is called once per frame
    void Update()
    {
        if (!m_toMenu)
        {
            if (NextLevel && NextLevel.State == StateButton.Pressed)
            {
                WorldHelper.startLevel.NextLevel();
                SoundEffectPlayer.EffectPlayer.PlayEffect("Button");
            }
            if (LevelMenu && LevelMenu.State == StateButton.Pressed)
            {
                WorldHelper.transition.Play(true);
                m_toMenu = true;
                m_Timer = 1;

                MusikPlayer.MPlayer.PlaySong("Menu", "Musik", MusikPlayerState.CrossFeed, true);
                SoundEffectPlayer.EffectPlayer.PlayEffect("Button");
            }
        }
        else
        {
            if (WorldHelper.transition.Done)
            {
                m_Timer -= Time.deltaTime;
                if (m_Timer <= 0)
                {
                    Application.LoadLevel(2);
                }
            }
        }
    }
    public GameObject HelpInfo;


    public void SetData(int level, int time, int coins, int dynamits, float complitedTime, int takencoins, int throweddynamits)
    {
        WorldHelper.ChangeCoin(takencoins);

        Debug.Log("What LEVEL" + level);

        // Levels 0 and below show HelpInfo.
        if (level <= 0)
        {
            HelpInfo.SetActive(true);
        }

        // Only a level at or above the stored one is written, so CurrentLevel never decreases.
        if (PlayerPrefs.GetInt("CurrentLevel", 0) <= level)
        {
            Debug.Log(level);
            PlayerPrefs.SetInt("CurrentLevel", level);
            Debug.Log("Extra");
        }

        // earned numbers stars in the order they are won: the coin star gets 2 if the time star
        // was won, else 1.
        int earned = 0;
        stars = 0;
        Debug.Log("hi");
        // The star is won when complitedTime does not exceed time; the zone shows time, not
        // complitedTime.
        if (time >= complitedTime)
        {
            Debug.Log(earned);
            earned++;
            m_zones[0].star.GetComponent<BiggerStar>().Run(earned);
        }

        if (m_zones[0].Text1)
        {
            m_zones[0].Set(GetClock(time), GetColor(time >= complitedTime));
        }


        // Won when takencoins reaches coins; the zone shows the required count.
        if (coins <= takencoins)
        {
            earned++;
            Debug.Log(earned);
            m_zones[1].star.GetComponent<BiggerStar>().Run(earned);
        }
        if (m_zones[1].Text1)
        {
            m_zones[1].Set(coins + string.Empty, GetColor(coins <= takencoins));
        }


        // Won when throweddynamits reaches dynamits; the zone shows the required count.
        if (dynamits <= throweddynamits)
        {
            earned++;
            Debug.Log(earned);
            m_zones[2].star.GetComponent<BiggerStar>().Run(earned);
        }
        if (m_zones[2].Text1)
        {
            m_zones[2].Set(dynamits + string.Empty, GetColor(dynamits <= throweddynamits));
        }

        Debug.Log("CHECKSTUFF");
        // The key is "levelStars" plus the level number, e.g. "levelStars3"; only a higher count
        // overwrites it.
        if(PlayerPrefs.GetInt("levelStars" + level,0) < stars)
        {
            PlayerPrefs.SetInt("levelStars" + level,stars);

            Debug.Log("sss" + earned);
        }

        Debug.Log(stars);

    }
    /// <summary>
    /// Formats seconds as minutes:seconds with zero-padded seconds: 125 gives "2:05", 600 gives
    /// "10:00"; fractions are dropped.
    /// </summary>
    string GetClock(float time)
    {
        int min = (int)(time / 60);
        int sec = (int)(time - min * 60);

        if (sec > 9)
        {
            return min + ":" + sec;
        }
        else
        {
            return min + ":0" + sec;
        }
    }

    /// <summary>
    /// Also counts a star when won, so each call with true raises the saved star total.
    /// </summary>
    Color GetColor(bool won)
    {
        if (won)
        {
            stars++;
            return WinColor;
        }
        else
        {
            return LoseColor;
        }
    }
}

[System.Serializable]
public class scoreZone
{
    public tk2dTextMesh Text1;

    public tk2dTextMesh Text2;

    public SpriteRenderer star;

    /// <summary>
    /// The star tint is skipped without a star, but both text meshes are written on every call.
    /// </summary>
    public void Set(string text, Color C)
    {
        if (star)
        {

            star.color = C;
        }
        Text1.text = text;
        Text2.text = text;
    }
}
