/*
 * Frame-polled countdown: Start sets the remaining time, or 1 s when called with no argument.
 * Check then counts it down and reports true once it reaches zero, and on every later call until
 * Start is called again.
 */
using UnityEngine;

public class KTimer
{

	private float m_time;
	private float m_EndTime;
	private float m_StartTime=1;
	private float m_Speed=1;

	private void Begin()
	{
		m_time=m_StartTime;
	}

	public void Start()
	{
		
		m_Speed=1;
		m_StartTime=1;
		m_EndTime=0;
		m_time=m_StartTime;
		
	}
	public void Start(float StartTime)
	{
		m_StartTime=StartTime;
		Begin();
	}
	public void Start(float StartTime,float EndTime)
	{
		m_StartTime=StartTime;m_EndTime=EndTime;
		Begin();

	}

	public void Start(float StartTime,float EndTime,float Speed)
	{
		m_StartTime=StartTime;m_EndTime=EndTime;m_Speed=Speed;
		Begin();
		

	}

	/// <summary>
	/// Time passes only when Check is called, so it must be called once per frame; a new timer
	/// starts at 0, so Check returns true at once.
	/// </summary>
	public bool Check()
	{
		if (m_time > 0)
			m_time -= Time.deltaTime;
		if(m_time<=0)
			return true;


		return false;
	}


}
