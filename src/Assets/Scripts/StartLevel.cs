/*
 * Runs one attempt at a level. Start records the player's start position and speed and the camera
 * position; Restart rebuilds the pieces for WorldHelper.LevelPicked, puts all of these back and
 * unpauses the game. KillPlayer pauses and shows Safty, and Update resumes play once Safty is
 * inactive again. When the player's x reaches m_pices.EndX, Update pauses and passes the level,
 * pieces and timer to GameHandler.Win. m_run guards this check, so Win is called once per attempt.
 */
using UnityEngine;

public class StartLevel : MonoBehaviour
{
    public EMTransition trans;
    public KFollow follow;
    public GameObject Safty;
    public GameObject PauseMenu;

    private CreateLevelPiceHandler m_pices;
    private GameHandler m_handler;
    private Timer m_timer;
    private Vector3 m_startPos;
    private Vector3 m_cameraPos;
    private float m_speed;
    private bool m_run;
    private bool m_killed;

    void Awake()
    {
        WorldHelper.startLevel = this;
        WorldHelper.transition = trans;
        m_pices = GetComponent<CreateLevelPiceHandler>();
        m_handler = GetComponent<GameHandler>();
        m_timer = GetComponent<Timer>();
    }

    void Start()
    {
        // This runs in Start rather than Awake because WorldHelper.player is set in
        // KartRunner.Awake, and Unity runs every Awake before any Start.
        m_startPos = WorldHelper.player.transform.position;
        m_speed = WorldHelper.player.Speed;
        m_cameraPos = follow.transform.position;
        Restart();
    }

    public bool CanRestart
    {
        get { return m_run; }
    }

    public void Restart()
    {
        m_pices.Create(WorldHelper.LevelPicked);
        WorldHelper.player.transform.position = m_startPos;
        WorldHelper.player.Speed = m_speed;
        WorldHelper.ClearItems();
        m_timer.Restart();
        HelpCameraScreen.obj.Restart();
        follow.transform.position = m_cameraPos;
        follow.Restart();
        m_handler.Hide();
        PauseMenu.SetActive(false);
        m_killed = false;
        m_run = true;
        WorldHelper.GamePaused = false;
    }

    public void NextLevel()
    {
        WorldHelper.LevelPicked++;
        Restart();
    }

    public void KillPlayer()
    {
        m_run = false;
        m_killed = true;
        WorldHelper.GamePaused = true;
        Safty.SetActive(true);
    }

    void Update()
    {
        if (m_killed && !Safty.activeSelf)
        {
            m_killed = false;
            m_run = true;
            WorldHelper.GamePaused = false;
        }
        if (m_run && WorldHelper.player.transform.position.x >= m_pices.EndX)
        {
            m_run = false;
            WorldHelper.GamePaused = true;
            m_handler.Win(WorldHelper.LevelPicked, m_pices, m_timer);
        }
    }
}
