using System.Collections.Generic;
using UnityEngine;
public class BuildBackGrouind : MonoBehaviour
{

    public List<GameObject> bg_rocks;      //The background image to be tiled
    public List<GameObject> backGroundP;
    int X;
    int Y;
    public Vector2 pos;
    private Vector3 StartPos = Vector3.zero;
    public int MinY = 3;
    public int MaxY = 3;
    Vector2 startPos;
    bool b;
    int PrevX;

    void Start()
    {
        X = 0;
        while (X < 4)
        {
            CreateP();
            X++;
        }

    }

    void CreateP()
    {
        Y = -MinY + (int)pos.y;
        while (Y < MaxY + (int)pos.y)
        {
            GameObject s = Instantiate(bg_rocks[0]) as GameObject;
            s.transform.parent = transform;
            StartPos.x = X * 10;
            StartPos.y = Y * 10;
            s.transform.localPosition = StartPos;
            Y++;
        }
    }
    void Update()
    {
        if (!b)
        {
            startPos = WorldHelper.player.transform.position;
            b = true;
        }

        pos = WorldHelper.player.transform.position;

        pos -= startPos;
        pos *= 0.1f;

        pos.x = (int)pos.x;
        pos.y = (int)pos.y;

        if (PrevX != (int)pos.x)
        {
            CreateP();
            X++;
            PrevX = (int)pos.x;
        }
    }
}
