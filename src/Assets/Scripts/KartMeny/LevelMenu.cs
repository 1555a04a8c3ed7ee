/*
 * Level select. Levels are shown in pages of ten, with the page stored as "CurrentLevelSide" in
 * PlayerPrefs. Check sets the Next and Prev arrows from the page and the highest unlocked level
 * ("CurrentLevel"), then each MenuLevelData recomputes with nr = 5·page. Update moves the camera
 * toward the shop or back, and once the shared transition is done it loads scene 1 for the menu,
 * loads scene 3 for a picked level, or turns the page.
 */
using UnityEngine;

public class LevelMenu : MonoBehaviour
{
	
	public MenuLevelData[] levels;
	public LevelNodeInfo[]levelButtons;
	public EMTransition trans;
	private bool m_runLevel;
	public int m_currentLevel=0;
	public KButton MenuButton;
	private bool m_toMenu=false;
	public KButton ShopMenuButton;
	public GameObject ShopObject;
	public GameObject ShopObject2;
	public Vector3 TargetPos;
	public Vector3 firstPos;
	public GameObject m_Camera;
	public KButton next;
	public KButton prev;
	public int nr;
	public bool DebugAllLevels;
	public int TotalLevels=20;
	// Use this for initialization
	void Awake ()
	{
		firstPos=m_Camera.transform.position;
		m_runLevel = false;
		if(DebugAllLevels)
		{
			// Debug switch: stores the last level as reached, which unlocks every level.
			PlayerPrefs.SetInt("CurrentLevel",TotalLevels);
		}
		m_currentLevel=PlayerPrefs.GetInt("CurrentLevel",1);
		levelButtons = GetComponentsInChildren<LevelNodeInfo> ();
		for(int i=0;i<levels.Length;i++)
		{
			levels[i].Calc(nr,TotalLevels);
		}
		Check ();
	}

	void Check()
	{
		Debug.Log ("Test"+m_currentLevel);
		// Example with 20 levels: page 0 at level 7 hides Next and then Prev (7<10); page 1 at
		// level 15 hides Next (15<20) and shows Prev.
		int side=PlayerPrefs.GetInt("CurrentLevelSide",0);
		nr=5*side;
		if(m_currentLevel< 10*(side+1))
		{

			if(m_currentLevel< 10*(side+1))
			{
				next.gameObject.SetActive(false);
			}
			if(10*(side+1)>=10)
				prev.gameObject.SetActive(true);
			else
				prev.gameObject.SetActive(false);
		}
		else
		{
			if(10*(side)>=10)
				prev.gameObject.SetActive(true);
			else
				prev.gameObject.SetActive(false);
		}

		if (10 * (side+1) >= TotalLevels) {
			next.gameObject.SetActive(false);
		}
		if(m_currentLevel<10)
		{
			prev.gameObject.SetActive(false);
		}

	
		Calc ();
	}
	// Update is called once per frame
	void Update ()
	{
		
		// While the LikeTheGame popup is active, the menu does nothing.
		if (LikeTheGame.instance!= null && LikeTheGame.instance.Aktive) {
			return;
		}
		if (Input.GetKeyDown (KeyCode.C)) {
			PlayerPrefs.DeleteAll ();
		}
		// With either shop open, the camera glides to TargetPos and no menu input is read.
		if (ShopObject.activeInHierarchy ||ShopObject2.activeInHierarchy) {
			m_Camera.transform.position=Vector3.Lerp(m_Camera.transform.position,TargetPos,Time.deltaTime);
			m_Camera.transform.position=Vector3.MoveTowards(m_Camera.transform.position,TargetPos,Time.deltaTime*5f);
			return;
		}
		
		
		if (ShopMenuButton.State == StateButton.Pressed) {
			ShopObject.SetActive (true);
		}
		// Lerp closes dt of the gap, and MoveTowards then adds at least 5 units per second, so the
		// camera reaches firstPos instead of only approaching it.
		m_Camera.transform.position = Vector3.Lerp (m_Camera.transform.position, firstPos, Time.deltaTime);
		m_Camera.transform.position = Vector3.MoveTowards (m_Camera.transform.position, firstPos, Time.deltaTime * 5f);
		// Scene loads and page turns wait until the transition is done; a pending menu or level
		// choice is handled before the page buttons.
		if (trans.Done) {
			if (m_toMenu) {
				Application.LoadLevel (1); 
				return;
			}
			
		if (m_runLevel) {
			Application.LoadLevel (3);
			return;
		}
			if (next.State == StateButton.Pressed) {
				prev.gameObject.SetActive(true);
				PlayerPrefs.SetInt("CurrentLevelSide",PlayerPrefs.GetInt("CurrentLevelSide",0)+1);
				Check();
				return;
			} else if (prev.State == StateButton.Pressed) {
				next.gameObject.SetActive(true);
				PlayerPrefs.SetInt("CurrentLevelSide",PlayerPrefs.GetInt("CurrentLevelSide",0)-1);
				Check();
				return;
			}
				
		}
		
		
		
		if (MenuButton.State == StateButton.Pressed) {
			trans.Play (true);
			m_toMenu = true;
			return;
		}
		// Level buttons are read even while the transition runs; m_runLevel stops them once a
		// level has been picked.
		if (!m_runLevel) {
			for (int i=0; i<levelButtons.Length; i++) {
				CheckButton (levelButtons [i]);
			}
		}

	}
	
	
	private void Calc()
	{
		for(int i=0;i<levels.Length;i++)
		{
			levels[i].Calc(nr,TotalLevels);
		}
	}
	/// <summary>
	/// Stores the node's level number in WorldHelper.LevelPicked, then starts the transition that
	/// Update waits on.
	/// </summary>
	private void CheckButton (LevelNodeInfo info)
	{
		if (info.button.State == StateButton.Pressed) {
			WorldHelper.LevelPicked=info.nr;
			trans.Play (true);
			m_runLevel = true;
			MusikPlayer.MPlayer.FeadToVolume("Musik",0.4f,0.5f);
			SoundEffectPlayer.EffectPlayer.PlayEffect("Button");
		}
	}
}
