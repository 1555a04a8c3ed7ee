using UnityEngine;

public class ShopInfoText : MonoBehaviour
{
	public tk2dTextMesh InfoText;
	public tk2dTextMesh upperText;
	public KButton button;
	// Use this for initialization
	void Start ()
	{
	
	}

	public void SetText(int Name ,int Text)
	{
		if(upperText)
		upperText.text = KTranslation.GetLang (7, Text);
		if(InfoText)
		InfoText.text=KTranslation.GetLang(7,Name);

	}
	
	// Update is called once per frame
	void Update ()
	{
		if (button.State == StateButton.Pressed) {
			gameObject.SetActive(false);
		}
	}
}
