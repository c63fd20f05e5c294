using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// The clock the IPL schedule is checked against. RecordTimeStamp takes the current Unix time when
/// the IPL mode is opened; RealTimeStamp then gives that time plus the real seconds passed since.
/// </summary>
public class TimeSynchronizer
{
	static TimeSynchronizer sInstance;

	int recordedTimeStamp;
	float recordedAt;

	public static TimeSynchronizer Instance
	{
		get
		{
			if (sInstance == null)
			{
				sInstance = new TimeSynchronizer();
			}
			return sInstance;
		}
	}

	public int RealTimeStamp
	{
		get { return recordedTimeStamp + (int)(Time.realtimeSinceStartup - recordedAt); }
	}

	/// <summary>
	/// Run as a coroutine: records the time, then requests the match schedule unless it has
	/// already arrived, so the matches are built once. IPLEventManager sets scheduledataRecieved
	/// when it arrives, or raises the connectivity notice when the request fails.
	/// </summary>
	public IEnumerator RecordTimeStamp()
	{
		recordedTimeStamp = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		recordedAt = Time.realtimeSinceStartup;
		if (!IPLEventManager.Instance.scheduledataRecieved)
		{
			yield return IPLEventManager.Instance.callMatchSchedule();
		}
	}
}
