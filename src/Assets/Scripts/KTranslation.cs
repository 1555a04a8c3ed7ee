/*
 * KLang holds one language's text lists. KTranslation is kept across scene loads, exposes its
 * langs as the static Staticlangs, and picks CurrentLang from the saved LangPicked preference or,
 * when none is saved, from the system language. Lookups read
 * Staticlangs[language].textsLists[List].texts[Nr]. ChangeLangIndex saves a new index and raises
 * the static ChangeLang event for listeners such as KTextTranslation.
 */
using UnityEngine;

public class KLang : MonoBehaviour
{
	public System.Collections.Generic.List<LangLists> textsLists;
}

public class KTranslation : MonoBehaviour
{
	public System.Collections.Generic.List<KLang> langs;
	public static System.Collections.Generic.List<KLang> Staticlangs;
	public static int CurrentLang;
	public static System.Action<bool> ChangeLang;
	
	
	private int m_currentLang;
	
	public static string GetLang(int List, int Nr)
	{
		if(Staticlangs != null)
		{
			return Staticlangs[CurrentLang].textsLists[List].texts[Nr].Translation;
		}
		else
			return string.Empty;
	}
	
	public static string GetLang(int List, int Nr, int lang)
	{
		if(Staticlangs != null)
		{
			return Staticlangs[lang].textsLists[List].texts[Nr].Translation;
		}
		else
			return string.Empty;
	}
	void Awake()
	{
		// Only the first instance survives; later ones, such as those from reloading the scene,
		// destroy themselves.
		if(Staticlangs != null)
		{
			GameObject.Destroy(this.gameObject);
			return;
		}
		
		m_currentLang = PlayerPrefs.GetInt("LangPicked", -1);
		if(m_currentLang == -1)
		{
			Debug.Log(Application.systemLanguage);
			
			m_currentLang = checkLang(Application.systemLanguage);
		}
		
		CurrentLang = m_currentLang;
		
		GameObject.DontDestroyOnLoad(this.gameObject);
		
		Staticlangs = langs;
	}
	
	private int checkLang(SystemLanguage langText)
	{
		// German, Italian, Spanish and Portuguese all map to 2; unlisted languages fall back to 0.
		switch(langText.ToString())
		{
		case "English":
			return 0;
		case "French":
			return 1;
		case "German":
			return 2;
		case "Italian":
			return 2;
		case "Spanish":
			return 2;
		case "Portuguese":
			return 2;
		default:
			return 0;
		}
	}
	
	public void Update()
	{
		if(Input.GetKeyDown(KeyCode.A))
			ChangeLangIndex((CurrentLang + 1) % langs.Count);
	}
	
	public static void ChangeLangIndex(int index)
	{
		PlayerPrefs.SetInt("LangPicked", index);
		PlayerPrefs.Save();
		
		CurrentLang = index;
		if(ChangeLang != null)
			ChangeLang(true);
	}
}
