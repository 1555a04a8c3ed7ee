/*
 * Kart shop screen. Next and Prev page through carts.carts, and each kart is shown inside a newly
 * instantiated animated holder; the shown kart can be bought with coins or selected as the current
 * kart. Ownership ("KartNr"+index) and the chosen kart ("currentKart") live in PlayerPrefs, and
 * LoadObj rebuilds the buy, owned and select widgets from them after every change. A coin counter
 * animates toward the real total each frame, and a 0.2 s KTimer holds off most buttons while a
 * slide plays.
 */
using UnityEngine;

public class KartShop : MonoBehaviour
{
	public int TempGold=1000;
	public GameObject MoreCoins;
	public GameObject animationObject;
	public GameObject currentObject;
	public GameObject tempObj;
	public KButton Next;
	public KButton Prev;
	public Carts carts;
	public int counter=0;
	private KTimer timer;
	public KButton BuyButton;
	public KButton SelectButton;
	public GameObject Owned;
	public GameObject KostObjekt;
	public tk2dTextMesh KartName;
	public tk2dTextMesh Kost;
	public tk2dTextMesh TotalCoins;
	CartData CurrentKart;
	public KButton PowerShopButton;
	public GameObject PowerShop;
	public KButton BackButton;
	public GameObject TopBerg;
	private float currentCoins;
	// Use this for initialization
	void Start ()
	{
		// currentCoins is the number on screen and TempGold is the real total it animates toward;
		// both start at the stored total.
		currentCoins = TempGold = WorldHelper.GetTotalCoins ();
		counter = PlayerPrefs.GetInt ("currentKart", 0);
		currentObject = (GameObject)Instantiate (animationObject);
		currentObject.transform.parent = transform;
		currentObject.transform.localPosition = Vector3.zero;
		timer = new KTimer ();
		LoadObj (true);
		// Arrows are hidden through their parent objects, which makes the button's own
		// activeInHierarchy false; that is the test Update makes before reading an arrow.
		if (counter == 0)
						Prev.transform.parent.gameObject.SetActive (false);
		if (counter >= carts.carts.Count-1)
						Next.transform.parent.gameObject.SetActive (false);
	}

	void OnEnable()
	{
		currentCoins = TempGold = WorldHelper.GetTotalCoins ();
		TopBerg.SetActive (false);
	}
	// Update is called once per frame
	void Update ()
	{

		if (TempGold != WorldHelper.GetTotalCoins ()) {
						TempGold = WorldHelper.GetTotalCoins ();
						SoundEffectPlayer.EffectPlayer.PlayEffect ("Coin");
				}
		// The display closes at least 200 coins per second, then a further 2·dt of the remaining
		// gap. Example: going from 0 to 1000 at dt 0.02, MoveTowards gives 4, Lerp then gives
		// 43.84, and 43 is shown.
		currentCoins = Mathf.MoveTowards (currentCoins, TempGold, Time.deltaTime * 200);
		currentCoins = Mathf.Lerp (currentCoins, TempGold, Time.deltaTime * 2);
		TotalCoins.text = ("" + (int)currentCoins);
		// While the MoreCoins panel is open, no shop button is read.
		if (MoreCoins.activeInHierarchy)return;
		if (BackButton.State == StateButton.Pressed) {
			gameObject.SetActive (false);
			SoundEffectPlayer.EffectPlayer.PlayEffect("Button");
		}
		// After a Next or Prev slide, the timer holds off the buttons below for 0.2 s; Back is
		// read above this line and is not held off.
		if (!timer.Check ())
						return;
		if (PowerShopButton.State == StateButton.Pressed) {
			PowerShop.SetActive (true);
			gameObject.SetActive (false);
		}
		// Buying needs a visible buy button and enough coins. It marks the kart owned, refreshes
		// the widgets and charges the cost, and it lowers TempGold here too so the counter starts
		// falling at once.
		if (BuyButton.gameObject.activeInHierarchy && BuyButton.State == StateButton.Pressed && TempGold >= CurrentKart.cost) {
			PlayerPrefs.SetInt ("KartNr" + counter, 1);
			LoadObj (false);
			WorldHelper.ChangeCoin (-CurrentKart.cost);
			TempGold -= CurrentKart.cost;
		}
		if (SelectButton.gameObject.activeInHierarchy && SelectButton.State == StateButton.Pressed) {
						PlayerPrefs.SetInt ("currentKart", counter);
						LoadObj (false);
				}
		
		// The old holder slides out, a new holder plays its entry animation, and the kart for the
		// new index is built inside that holder.
		if (Next.gameObject.activeInHierarchy && Next.State == StateButton.Pressed) {
						currentObject.animation.CrossFade("CenterLeft");
						 currentObject = (GameObject)Instantiate (animationObject);
						currentObject.transform.parent=transform;
						currentObject.animation.Play("RightToCenter");
						timer.Start (0.2f, 0);
						TopBerg.SetActive (true);
						Prev.transform.parent.gameObject.SetActive (true);
						counter++;
						if (counter >= carts.carts.Count-1)
								Next.transform.parent.gameObject.SetActive (false);
						LoadObj (true);
				}
		if (Prev.gameObject.activeInHierarchy && Prev.State == StateButton.Pressed) {
			currentObject.animation.CrossFade("CenterRight");
			currentObject = (GameObject)Instantiate (animationObject);
			currentObject.animation.Play("LeftToCenter");
			currentObject.transform.parent=transform;
			timer.Start (0.2f, 0);
			TopBerg.SetActive (true);
			Next.transform.parent.gameObject.SetActive (true);
			counter--;
			if (counter == 0)
					Prev.transform.parent.gameObject.SetActive (false);
			LoadObj (true);
		}
	}

	/// <summary>
	/// With newItem, builds the prefab for counter under the current holder and shows its name
	/// (translation table 8) and its cost; in both cases the widgets are then set from ownership.
	/// </summary>
	private void LoadObj (bool newItem)
	{
		if (newItem) {
						CurrentKart = carts.carts [counter];
						tempObj = (GameObject)Instantiate (CurrentKart.gameObject);
						tempObj.transform.parent = currentObject.transform;
						tempObj.transform.localPosition = Vector3.zero;
						KartName.text = KTranslation.GetLang (8, counter);
						Kost.text = "" + CurrentKart.cost;
				}
		bool ownes;
		// Kart 0 counts as owned without any stored flag.
		if (counter != 0) {	
			ownes=PlayerPrefs.GetInt ("KartNr" + counter, 0) == 1;		
		} else {
			ownes=true;	
		}



		KostObjekt.SetActive (!ownes);
		BuyButton.transform.parent.gameObject.SetActive (!ownes);
		Owned.SetActive (ownes);
		// Select is shown only for an owned kart that is not already the current one.
		if (PlayerPrefs.GetInt ("currentKart", 0) == counter) {
						SelectButton.transform.parent.gameObject.SetActive (false);
				} else {
			SelectButton.transform.parent.gameObject.SetActive (ownes);
						
				}

	
	}

}
