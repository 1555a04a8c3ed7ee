using UnityEngine;

public static class WorldHelper
{
    public static KartRunner player;
    public static StartLevel startLevel;
    public static ShowCameraSign CameraSign;
    public static KSkaka skaka;
    public static EMTransition transition;
    public static CreateLevelPiceHandler piceHandler;
    public static bool GamePaused;
    public static int LevelPicked = 1;

    private static int[] m_items = new int[3];

    public static Vector3 PlayerPos
    {
        get { return player.transform.position; }
    }

    public static int GetTotalCoins()
    {
        return PlayerPrefs.GetInt("TotalCoins", 0);
    }

    public static int ChangeCoin(int coins)
    {
        PlayerPrefs.SetInt("TotalCoins", GetTotalCoins() + coins);
        return GetTotalCoins();
    }

    public static void AddItem(int type, int value)
    {
        m_items[type] += value;
        if (type == 2)
        {
            PlayerPrefs.SetInt("TotalThrows", PlayerPrefs.GetInt("TotalThrows", 0) + value);
        }
    }

    public static int GetItem(int type)
    {
        return m_items[type];
    }

    public static void ClearItems()
    {
        m_items = new int[3];
    }
}
