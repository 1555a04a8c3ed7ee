/*
 * Sets up the menu scene and saves level progress. Awake makes sure a music player exists, starts
 * the menu song and pauses the world. Win shows the win menu, fills it with the level's time,
 * coins, dynamite, timer and two world items, and raises the saved level.
 */
using UnityEngine;

public class GameHandler : MonoBehaviour {

    public GameObject DebugSoundHandler;

    public WinMenu winMenu;

    public GameObject All;

    public KButton Play;
    public GameObject TapToStart;

    public KButton OpenGumbler;
    public GameObject NotGUMBLERgame;
    public GameObject GUMBLERgame;

	// Use this for initialization
    void Awake()
    {
        // The PlaySong call below needs MusikPlayer.MPlayer to be set, so the debug sound handler
        // is created first when none exists yet.
        if(MusikPlayer.MPlayer == null)
        {
            Instantiate(DebugSoundHandler);
        }
        MusikPlayer.MPlayer.PlaySong("Menu", "Musik", MusikPlayerState.DirectSwitch, true);
        
        if(TapToStart != null)
        {
            TapToStart.SetActive(false);
        }

        WorldHelper.GamePaused = true;
    }

	void Start () {
	
	}
    public void Hide()
    {
        winMenu.gameObject.SetActive(false);
    }

    public void Win(int CurrentLevel,CreateLevelPiceHandler level,Timer timer)
    {
        winMenu.gameObject.SetActive(true);
        winMenu.SetData(CurrentLevel,level.LevelTime,level.LevelCoins,level.LevelDynamits,timer.GetTimer,WorldHelper.GetItem(0),WorldHelper.GetItem(2));

        // Only ever raises the stored value: finishing level 3 saves 4, unless a higher value is
        // already stored.
        if(PlayerPrefs.GetInt("CurrentLevel",0) < CurrentLevel+1)
        {
            PlayerPrefs.SetInt("CurrentLevel", CurrentLevel+1);
        }

    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
