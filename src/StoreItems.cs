using UnityEngine;

/// <summary>
/// Store items bought with coins. Each is kept in PlayerPrefs under its product name in
/// GameManager.StoreProducts, e.g. JUMP_TO_SEMIFINAL under "JUMP TO SEMIFINAL": 1 while unlocked,
/// 0 once used up or reset.
/// </summary>
public class Store
{
	static Store sInstance;

	public static Store SharedInstance
	{
		get
		{
			if (sInstance == null)
			{
				sInstance = new Store();
			}
			return sInstance;
		}
	}

	static string Key(STORE item)
	{
		return item.ToString().Replace('_', ' ');
	}

	public void Lock(STORE item)
	{
		PlayerPrefs.SetInt(Key(item), 0);
	}

	public bool isUnLock(STORE item)
	{
		return PlayerPrefs.GetInt(Key(item)) != 0;
	}
}
