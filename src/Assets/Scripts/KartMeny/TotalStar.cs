using UnityEngine;

public class TotalStar : MonoBehaviour {
	public int Levels;
	public int stars;
	public tk2dTextMesh text;
	// Use this for initialization
	void Start () {
		for(int i=1;i<=Levels;i++){
			stars+=PlayerPrefs.GetInt("levelStars"+i,0);
		}
		
		text.text=stars+"/"+(Levels*3);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
