/*
 * Serializable LangLists and LangData hold named translations grouped into lists. KTextTranslation
 * writes the text at ListIndex and TextIndex from KTranslation into its tk2dTextMesh on Start and
 * on each KTranslation.ChangeLang event, shrinking the mesh when the translation is longer than
 * the language 0 text.
 */
using UnityEngine;

[System.Serializable]
public class LangLists
{
    public string ListName;
    public System.Collections.Generic.List<LangData> texts;
}

[System.Serializable]
public class LangData
{
    public string Name;
    public string Translation;
}

public class KTextTranslation : MonoBehaviour
{
    private tk2dTextMesh t;
    public int ListIndex = 0, TextIndex = 0;
    public float NormalScale;
    public float s;
    public Vector3 scale;
	private bool Enabled = true;

    void Awake()
    {
        if (t != null)
            NormalScale = t.scale.x;
    }

    void Start()
    {
		Enabled = true;
        ChangeLang(true);
        KTranslation.ChangeLang += ChangeLang;
    }

    void OnEnable()
    {
		if(!Enabled) Start();
    }

    private void ChangeLang(bool sett)
    {
        if (t == null)
        {
            t = this.GetComponent<tk2dTextMesh>();
            NormalScale = t.scale.x;
        }
       
        t.text = KTranslation.GetLang(ListIndex, TextIndex);
        string StandardText = KTranslation.GetLang(ListIndex, TextIndex, 0);
        if (t.text.Length > 0)
        {
            // Ratio of the language 0 length to the translated length, applied only below 1 and
            // clamped at 0.6: 10 characters against 20 gives 0.5, so the mesh is drawn at 0.6 ×
            // NormalScale.
            s = (float)StandardText.Length / t.text.Length;

            if (s < 1.0f)
            {
                if (s < 0.6f)
                    s = 0.6f;
                t.scale = Vector3.one * NormalScale * s;
                scale = t.scale;
            }
			Debug.Log(t.text.Length + " " + StandardText.Length);
            Debug.Log(s);
        }
    }

    void OnDesable()
    {

		Debug.Log("hi");
        KTranslation.ChangeLang -= ChangeLang;
		Enabled = false;
    }

	void OnDestroy()
	{
		OnDesable();
	}
}
