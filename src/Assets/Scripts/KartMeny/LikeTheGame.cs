using UnityEngine;

public class LikeTheGame : MonoBehaviour
{
    public static LikeTheGame instance;

    public bool Aktive;

    void Awake()
    {
        instance = this;
    }
}
