/*
 * Lays out columns of background tiles ten units apart under this object. Start builds four
 * columns; Update tracks the player's offset from where it was first seen, in whole tens of units,
 * and each time the X part of that offset changes it appends one column at the next X index,
 * covering rows around the current Y part.
 */
using System.Collections.Generic;
using UnityEngine;
public class BuildBackGrouind : MonoBehaviour
{

    public List<GameObject> bg_rocks;      //The background image to be tiled
    public List<GameObject> backGroundP;
    int X;
    int Y;
    public Vector2 pos;
    private Vector3 TilePos = Vector3.zero;
    public int MinY = 3;
    public int MaxY = 3;
    Vector2 startPos;
    bool startPosSet;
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
        // Rows run from pos.y − MinY up to but not including pos.y + MaxY; with the defaults and
        // pos.y 0 that is rows −3 to 2, six tiles per column.
        Y = -MinY + (int)pos.y;
        while (Y < MaxY + (int)pos.y)
        {
            GameObject s = Instantiate(bg_rocks[0]) as GameObject;
            s.transform.parent = transform;
            TilePos.x = X * 10;
            TilePos.y = Y * 10;
            s.transform.localPosition = TilePos;
            Y++;
        }
    }
    void Update()
    {
        if (!startPosSet)
        {
            startPos = WorldHelper.player.transform.position;
            startPosSet = true;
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
