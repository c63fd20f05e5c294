using UnityEngine;
using System;

/// <summary>
/// Counts whole seconds down on the real clock (TimeSynchronizer.RealTimeStamp) and calls its
/// listeners when the count is done, e.g. DurationInSec(600).StartTimer(). A duration of zero or
/// less is done on the next Update. Also turns the IPL schedule's date and time into Unix time.
/// </summary>
public class Timer : MonoBehaviour
{
	Action listeners;
	int duration;
	int endTimeStamp;
	bool running;

	public void AddListener(Action listener)
	{
		listeners += listener;
	}

	public Timer DurationInSec(int seconds)
	{
		duration = seconds;
		return this;
	}

	/// <summary>
	/// Starting again, running or not, counts the new duration from now.
	/// </summary>
	public void StartTimer()
	{
		endTimeStamp = TimeSynchronizer.Instance.RealTimeStamp + duration;
		running = true;
	}

	void Update()
	{
		if (running && TimeSynchronizer.Instance.RealTimeStamp >= endTimeStamp)
		{
			running = false;
			if (listeners != null)
			{
				listeners();
			}
		}
	}

	/// <summary>
	/// The time left as hours:minutes:seconds, e.g. 90061 seconds gives "25:01:01"; "00:00:00"
	/// once done.
	/// </summary>
	public string ShowTick()
	{
		int left = Mathf.Max(0, endTimeStamp - TimeSynchronizer.Instance.RealTimeStamp);
		return string.Format("{0:00}:{1:00}:{2:00}", left / 3600, left / 60 % 60, left % 60);
	}

	/// <summary>
	/// The schedule gives a date as "dd##MM##yyyy" and a time as "HH*mm*ss", in Indian Standard
	/// Time (UTC+05:30), the league's local time: "09##04##2017" with "20*00*00" gives
	/// 1491748200.
	/// </summary>
	public int getTimeStampFromStringInput(string date, string time)
	{
		string[] d = date.Split(new string[] { "##" }, StringSplitOptions.None);
		string[] t = time.Split('*');
		DateTimeOffset at = new DateTimeOffset(int.Parse(d[2]), int.Parse(d[1]), int.Parse(d[0]),
			int.Parse(t[0]), int.Parse(t[1]), int.Parse(t[2]), new TimeSpan(5, 30, 0));
		return (int)at.ToUnixTimeSeconds();
	}
}
