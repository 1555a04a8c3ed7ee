using UnityEngine;

[System.Serializable]
public class MenuLevelData
{
    public LevelNodeInfo[] nodes;
    public int Place;

    public void Calc(int nr, int TotalLevels)
    {
        int currentLevel = PlayerPrefs.GetInt("CurrentLevel", 1);
        for (int i = 0; i < nodes.Length; i++)
        {
            LevelNodeInfo node = nodes[i];
            node.nr = 2 * nr + Place + i + 1;
            node.TextNrUse = node.nr;
            node.Active = node.nr <= currentLevel;
            node.button.enabled = node.Active;
            node.stars = 0;
            node.gameObject.SetActive(node.nr <= TotalLevels);
            node.Run();
        }
    }
}
