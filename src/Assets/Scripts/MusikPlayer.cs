/*
 * MusikPlayer is a single instance kept across scenes. It finds clips by song name and channels
 * (MusikHandlerData) by holder name, through dictionaries built in Awake, and updates every
 * channel each frame. Each channel owns at least two AudioSources. Play flips m_FreeSlot so the
 * new clip goes to the other source, and Update then runs the chosen transition until m_Done is
 * set. When m_FreeSlot is false the newest source is index 0 and the previous one index 1, and the
 * reverse when it is true.
 */
using UnityEngine;
using System.Collections.Generic;

public enum MusikPlayerState
{
	FeadInNew,
	CrossFeed,
	StopAndGo,
	DirectSwitch
}

[System.Serializable]
public class MusikData
{
	public string Name;
	public AudioClip Clips;
}

[System.Serializable]
public class MusikSettings
{
	public float MaxVolume;
	/// <summary>
	/// FeedInTime and FeedOutTime are used as volume change per second, not as durations.
	/// </summary>
	public float FeedInTime;
	public float FeedOutTime;
}

[System.Serializable]
public class MusikHandlerData
{
	public string Name;
	public int TotalSoundSourse;

	private bool m_Active;
	private bool m_FreeSlot;
	private bool m_Done;

	private MusikSettings m_settings;

	private List<AudioSource> m_Source;
	private MusikPlayerState m_musikState;

	private AudioSource m_tempSource;
	private int m_tempCounter;

	private bool m_feadVolume;
	private float m_feadSpeed;
	public void Create(Transform parent)
	{
		m_settings = new MusikSettings();
		m_Source = new List<AudioSource>();
		
		// Adds TotalSoundSourse sources but never fewer than two, counting the field down as it
		// goes: 0 gives 2 sources and leaves -2, and 3 gives 3 and leaves 0.
		while(0 < TotalSoundSourse || m_Source.Count < 2)
		{
			AddAudioSource(parent);
			
			TotalSoundSourse--;
		}
	}

	public void Sett(MusikSettings settings)
	{
		// Keeps the reference, so after PlaySong every channel shares MusikStandardSettings, and a
		// MaxVolume written by FeadToVolume reaches all of them.
		m_settings = settings;
	}

	public void FeadToVolume(float Value, float Speed)
	{
		m_settings.MaxVolume = Value;
		m_feadSpeed = Speed;
		m_feadVolume = true;
	}

	public void Update()
	{
		if(m_feadVolume)
		{
			if(!m_FreeSlot)
				m_tempSource = m_Source[0];
			else
				m_tempSource = m_Source[1];
			
			// Steps the newest source toward MaxVolume at m_feadSpeed per second and stops once it
			// crosses it; going from 0.2 to 0.5 at speed 1 takes about 0.3 s.
			if(m_tempSource.volume < m_settings.MaxVolume)
			{
				m_tempSource.volume += Time.deltaTime * m_feadSpeed;
				if(m_tempSource.volume > m_settings.MaxVolume)
				{
					m_feadVolume = false;
				}
			}

			if(m_tempSource.volume > m_settings.MaxVolume)
			{
				m_tempSource.volume -= Time.deltaTime * m_feadSpeed;
				if(m_tempSource.volume < m_settings.MaxVolume)
				{
					m_feadVolume = false;
				}
			}
		}

		if(!m_Active)
			return;

		if(!m_Done)
		{
			if(m_musikState == MusikPlayerState.FeadInNew)FeadInNew();
			if(m_musikState == MusikPlayerState.CrossFeed)CrossFeed();
			if(m_musikState == MusikPlayerState.StopAndGo)StopAndGo();
			if(m_musikState == MusikPlayerState.DirectSwitch)DirectSwitch();
		}
	}

	private void FeadInNew()
	{
		if(!m_FreeSlot)
			m_tempSource = m_Source[0];
		else
			m_tempSource = m_Source[1];

		m_tempSource.volume += Time.deltaTime * m_settings.FeedInTime;
		if(m_tempSource.volume > m_settings.MaxVolume)
		{
			m_Done = true;
		}
	}

	private void CrossFeed()
	{
		// The counter restarts at 0 on each call, so the cross-fade ends only on a frame where the
		// new source is at MaxVolume and the old one at 0 together.
		m_tempCounter = 0;
		if(!m_FreeSlot)
			m_tempSource = m_Source[0];
		else
			m_tempSource = m_Source[1];

		m_tempSource.volume += Time.deltaTime * m_settings.FeedInTime;
		if(m_tempSource.volume >= m_settings.MaxVolume)
		{
				m_tempCounter++;
		}

		if(!m_FreeSlot)
			m_tempSource = m_Source[1];
		else
			m_tempSource = m_Source[0];
		
		m_tempSource.volume -= Time.deltaTime * m_settings.FeedOutTime;
		if(m_tempSource.volume <= 0)
		{
				m_tempCounter++;
		}
		if(m_tempCounter == 2)
		{
			m_Done = true;
		}
	}

	private void StopAndGo()
	{
		m_tempCounter = 0;
		if(!m_FreeSlot)
			m_tempSource = m_Source[1];
		else
			m_tempSource = m_Source[0];

		// The new source stays where it is until the old one has faded to 0; from volume 1 with
		// FeedOutTime 2 that takes 0.5 s.
		m_tempSource.volume -= Time.deltaTime * m_settings.FeedOutTime;
		if(m_tempSource.volume <= 0)
		{
			m_tempCounter++;
		}
		else
			return;

		if(!m_FreeSlot)
			m_tempSource = m_Source[0];
		else
			m_tempSource = m_Source[1];
		
		m_tempSource.volume += Time.deltaTime * m_settings.FeedInTime;
		if(m_tempSource.volume >= m_settings.MaxVolume)
		{
			m_tempCounter++;
		}

		if(m_tempCounter == 2)
		{
			m_Done = true;
		}
	}
	
	private void DirectSwitch()
	{
		if(!m_FreeSlot)
			m_tempSource = m_Source[0];
		else
			m_tempSource = m_Source[1];

		m_tempSource.volume = m_settings.MaxVolume;

		if(!m_FreeSlot)
			m_tempSource = m_Source[1];
		else
			m_tempSource = m_Source[0];

		m_tempSource.volume = 0;
		m_Done = true;
	}

	public void ChangeVolume(float Volume)
	{
		m_settings.MaxVolume = Volume;
		if(!m_FreeSlot)
			m_tempSource = m_Source[1];
		else
			m_tempSource = m_Source[0];
		
		m_tempSource.volume = Volume;
	}

	public void Play(AudioClip clip, MusikPlayerState State, bool Loop)
	{
		// Alternates the target source: the first call sets m_FreeSlot to true and uses index 1,
		// and the next uses index 0. The other source keeps playing for the transition to fade
		// out.
		m_FreeSlot = !m_FreeSlot;

		if(!m_FreeSlot)
		{
			m_Source[0].clip = clip;
			m_Source[0].Play();
			m_Source[0].loop = Loop;
		}
		else
		{
			if(m_Source.Count > 1)
			{
				m_Source[1].clip = clip;
				m_Source[1].Play();
				m_Source[1].loop = Loop;
			}else
			{
				m_Source[0].clip = clip;
				m_Source[0].Play();
				m_Source[0].loop = Loop;
			}
		}
		
		m_musikState = State;

		m_Active = true;
		m_Done = false;
	}

	private void AddAudioSource(Transform parent)
	{
		m_Source.Add(new GameObject("AudioSourceMusik").AddComponent<AudioSource>());
		m_Source[m_Source.Count - 1].transform.parent = parent;
		// New sources start at volume 0, so a transition or fade must raise them before they are
		// heard.
		m_Source[m_Source.Count - 1].volume = 0;
	}

}

public class MusikPlayer: MonoBehaviour 
{
	public static MusikPlayer MPlayer;

	// Lists filled in from the editor
	public List<MusikData> MusikList;
	public List<MusikHandlerData> MusikHandlersData;

	// Dictionary to fast serch
	private Dictionary<string, int> m_MusikDict;
	private Dictionary<string, int> m_MusikDataDict;

	public MusikSettings MusikStandardSettings;

	MusikPlayerState m_currentState;

	private int i;

	void Awake()
	{
		if(MPlayer != null)
		{
			GameObject.Destroy(this.gameObject);	
			return;
		}

		DontDestroyOnLoad(gameObject);

		MPlayer = this;

		m_MusikDict = new Dictionary<string, int>();
		m_MusikDataDict = new Dictionary<string, int>();

		for(i = 0; i < MusikList.Count; i++)
		{
			// Dictionary.Add throws on a duplicate name, so song names and holder names must each
			// be unique.
			m_MusikDict.Add(MusikList[i].Name, i);
		}
		for(i = 0; i < MusikHandlersData.Count; i++)
		{
			m_MusikDataDict.Add(MusikHandlersData[i].Name, i);
			MusikHandlersData[i].Create(transform);
		}
	}

	void Update()
	{
		for(i = 0; i < MusikHandlersData.Count; i++)
		{
			MusikHandlersData[i].Update();
		}
	}

	public void PlaySong(string Name, string MusikHolder, MusikPlayerState WhatState, bool Loop)
	{
		MusikHandlersData[m_MusikDataDict[MusikHolder]].Sett(MusikStandardSettings);
		MusikHandlersData[m_MusikDataDict[MusikHolder]].Play(MusikList[m_MusikDict[Name]].Clips, 
		                                                         WhatState, Loop);
	}

	public void FeadToVolume(string MusikHolder, float Volume, float Speed)
	{
		MusikHandlersData[m_MusikDataDict[MusikHolder]].FeadToVolume(Volume, Speed);
	}
}
