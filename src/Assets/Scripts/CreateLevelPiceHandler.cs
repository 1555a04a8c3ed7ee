using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class LevelPices
{
    public List<GameObject> Pices;
    public int LevelTime;
    public int LevelCoins;
    public int LevelDynamits;
}

public class CreateLevelPiceHandler : MonoBehaviour
{
    public List<LevelPices> Levels;
    public float PiceLength = 20;
    public GameObject Explosion;

    public int LevelTime;
    public int LevelCoins;
    public int LevelDynamits;
    public float EndX;

    private List<GameObject> m_pices = new List<GameObject>();

    void Awake()
    {
        WorldHelper.piceHandler = this;
    }

    /// <summary>
    /// level is 1-based, so 0 or a value above Levels.Count throws. The pieces of the previous
    /// level are destroyed first.
    /// </summary>
    public void Create(int level)
    {
        for (int i = 0; i < m_pices.Count; i++)
        {
            Destroy(m_pices[i]);
        }
        m_pices.Clear();

        LevelPices data = Levels[level - 1];
        LevelTime = data.LevelTime;
        LevelCoins = data.LevelCoins;
        LevelDynamits = data.LevelDynamits;

        for (int i = 0; i < data.Pices.Count; i++)
        {
            GameObject obj = Instantiate(data.Pices[i]) as GameObject;
            obj.transform.parent = transform;
            // Piece i starts at i * PiceLength along x.
            obj.transform.localPosition = Vector3.right * PiceLength * i;
            m_pices.Add(obj);
        }
        // The right end of the last piece in world x: three pieces of 20 starting at x 0 give 60.
        EndX = transform.position.x + PiceLength * data.Pices.Count;
    }

    public void SetExpl(Vector3 pos)
    {
        GameObject obj = Instantiate(Explosion) as GameObject;
        obj.transform.position = pos;
    }
}
