/*
 * Upgrade shop. Each m_upgrade row has a level from 1 to 10, stored as "Upgrade"+index in
 * PlayerPrefs and shown as level/10 with the price of the next level. Update animates the coin
 * counter toward the real total, handles Back and the switch to the kart shop, and for each row
 * either opens the info panel or buys one level. Reaching level 10 hides that row's price and its
 * upgrade button.
 */
using UnityEngine;
using System.Collections.Generic;

public class KartUpgrade : MonoBehaviour {
	public GameObject MoreCoins;
	public List<KartUpgradeItem>m_upgrade;
	public ShopInfoText infoScreen;
	public GameObject KartShop;
	public KButton KartShopButton;
	public KButton BackButton;
	private KartUpgradeItem item;
	public int TotalCoins=0;
	public tk2dTextMesh cointText;
	private float currentCoins;
	// Use this for initialization
	void Start ()
	{
		currentCoins = TotalCoins = WorldHelper.GetTotalCoins ();
		cointText.text = TotalCoins.ToString ();
		for (int i=0; i<m_upgrade.Count; i++) {
			item=m_upgrade [i];
			item.m_CurrentNr=PlayerPrefs.GetInt("Upgrade"+i,1);
			item.m_Total.text=item.m_CurrentNr+"/10";
			// The shown price is Cost·level; Cost 100 at level 3 shows 300.
			item.m_cost.text=""+(item.Cost+(item.m_CurrentNr-1)*item.Cost);
			
			if(item.m_CurrentNr>=10)
			{
				item.m_cost.transform.parent.gameObject.SetActive(false);
				item.Uppgrade.transform.parent.gameObject.SetActive(false);
			}
		}
	}

	void OnEnable()
	{
		currentCoins = TotalCoins = WorldHelper.GetTotalCoins ();
		cointText.text = TotalCoins.ToString ();
	}
	// Update is called once per frame
	void Update ()
	{
		if (TotalCoins != WorldHelper.GetTotalCoins ()) {
						TotalCoins = WorldHelper.GetTotalCoins ();
						SoundEffectPlayer.EffectPlayer.PlayEffect ("Coin");
				}
		
		currentCoins = Mathf.MoveTowards (currentCoins, TotalCoins, Time.deltaTime * 200);
		currentCoins = Mathf.Lerp (currentCoins, TotalCoins, Time.deltaTime * 2);
		cointText.text = ("" + (int)currentCoins);
		if (MoreCoins.activeInHierarchy)return;
		if (BackButton.State == StateButton.Pressed) {
			gameObject.SetActive(false);
			SoundEffectPlayer.EffectPlayer.PlayEffect("Button");
		}
		if (KartShopButton.State == StateButton.Pressed) {
			gameObject.SetActive(false);
			KartShop.SetActive(true);
		}
		for (int i=0; i<m_upgrade.Count; i++) {
			item=m_upgrade[i];
			if(item.Info.State==StateButton.Pressed)
			{
				Info(i);
			}
			
			if(item.Uppgrade.State==StateButton.Pressed)
			{
				
				Debug.Log("hi");
				Uppgrade(i);
			}
		}
	}
	
	/// <summary>
	/// Uses the item field, which the Update loop has just set to m_upgrade[index]; the row's name
	/// and info are passed on as translation indices.
	/// </summary>
	private void Info(int index)
	{
		infoScreen.SetText(item.name,item.info);
		infoScreen.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// A row at level n costs Cost·n. Example: with Cost 100 at level 3, it needs 300 coins, moves
	/// to level 4, charges Cost·(4−1) = 300 and then shows 400. TotalCoins takes the value that
	/// ChangeCoin returns.
	/// </summary>
	private void Uppgrade(int index)
	{
		if (TotalCoins < item.Cost*item.m_CurrentNr)return;
		// Level 10 is the cap; this check also stops any stored level above 10.
		if(item.m_CurrentNr>=10)return;
		
		item.m_CurrentNr++;
		
		PlayerPrefs.SetInt("Upgrade"+index,item.m_CurrentNr);
		
		item.m_Total.text=item.m_CurrentNr+"/10";
		item.m_cost.text=""+(item.Cost+(item.m_CurrentNr-1)*item.Cost);
		TotalCoins=WorldHelper.ChangeCoin(-item.Cost*(item.m_CurrentNr-1));
		if(item.m_CurrentNr>=10)
		{
			item.m_cost.transform.parent.gameObject.SetActive(false);
			item.Uppgrade.transform.parent.gameObject.SetActive(false);
		}
	}
}

/// <summary>
/// Serializable, so each row can be filled in through the Inspector; info and name are translation
/// indices used by Info.
/// </summary>
[System.Serializable]
public class KartUpgradeItem
{
	
	public tk2dTextMesh m_Total;
	public tk2dTextMesh m_Max;
	public tk2dTextMesh m_cost;
	public KButton Uppgrade;
	public KButton Info;
	public int m_CurrentNr;
	public int Cost;
	public int info;
	public int name;
	
}
