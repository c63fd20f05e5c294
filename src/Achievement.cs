using UnityEngine;

/// <summary>
/// Achievements won in play. Each is kept in PlayerPrefs under its title in
/// GameManager.AchievementIcons, the key the Achievements screen reads: 1 once unlocked, e.g.
/// SERIAL_HITTER under "THREESOME".
/// </summary>
public class Achievement
{
	static Achievement sInstance;

	public static Achievement SharedInstance
	{
		get
		{
			if (sInstance == null)
			{
				sInstance = new Achievement();
			}
			return sInstance;
		}
	}

	static string Key(ACHIEVEMENTS achievement)
	{
		return GameManager.SharedInstance.AchievementIcons[(int)achievement];
	}

	public void UnLock(ACHIEVEMENTS achievement)
	{
		PlayerPrefs.SetInt(Key(achievement), 1);
	}

	public bool isUnLock(ACHIEVEMENTS achievement)
	{
		return PlayerPrefs.GetInt(Key(achievement)) != 0;
	}
}
