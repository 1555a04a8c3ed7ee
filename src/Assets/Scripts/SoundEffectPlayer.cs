using UnityEngine;
using System.Collections.Generic;

public class SoundEffectPlayer : MonoBehaviour
{
    public static SoundEffectPlayer EffectPlayer;

    public List<MusikData> EffectList;

    private Dictionary<string, int> m_EffectDict;
    private AudioSource m_Source;

    void Awake()
    {
        if (EffectPlayer != null)
        {
            GameObject.Destroy(this.gameObject);
            return;
        }

        DontDestroyOnLoad(gameObject);

        EffectPlayer = this;

        m_EffectDict = new Dictionary<string, int>();
        for (int i = 0; i < EffectList.Count; i++)
        {
            m_EffectDict.Add(EffectList[i].Name, i);
        }
        m_Source = gameObject.AddComponent<AudioSource>();
    }

    public void PlayEffect(string Name)
    {
        m_Source.clip = EffectList[m_EffectDict[Name]].Clips;
        m_Source.Play();
    }
}
