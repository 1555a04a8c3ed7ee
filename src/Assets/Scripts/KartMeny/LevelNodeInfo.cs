/*
 * Run fills a level node's two number labels and colours its star sprites from the saved star
 * count.
 */
using UnityEngine;

public class LevelNodeInfo : MonoBehaviour 
{

	public int TextNrUse;
	public int stars;
	public SpriteRenderer[] starsSprite;
	public tk2dTextMesh textNR;
	public tk2dTextMesh textNR2;
	public KButton button;
	public Color BlackColor;
	public Color StarColor;
	public bool Active;
	public bool Full;
	public int nr=1;
	public bool OverideNumber=true;

	public void Run()
	{

		if(OverideNumber)
		{
			textNR.text	= TextNrUse.ToString();
			textNR2.text	=textNR.text;
			textNR.Commit();
			textNR2.Commit();
		}
		if(Active)
		{
			// Active nodes read stars from the PlayerPrefs key "levelStars" plus nr, which
			// defaults to 0 when unsaved.
			stars= PlayerPrefs.GetInt("levelStars"+nr,0);
		}
		Full=stars==3;


		for(int i=0;i<starsSprite.Length;i++)
		{
			// With stars at 2 and three sprites, sprites 0 and 1 get StarColor and sprite 2 gets
			// BlackColor.
			if(stars> i)
			{
				starsSprite[i].color=StarColor;
			}
			else
			{
				starsSprite[i].color=BlackColor;
			}
		}
	}

	public void Check(int currentLevel)
	{
	}
}
