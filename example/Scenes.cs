using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Does the Unity player's part for each scene the scripts load: builds the scene's root objects
/// and components, with the children the scripts look up by name or index.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		if (WWW.Root == null) WWW.Root = Path.Combine(RepoRoot(), "stubs", "server");
		Player.StatusLine = () => "scene " + Application.loadedLevelName + "  state " + GameStates.currentState
			+ (InGamecontroller.SharedInstance != null ? "  ingame " + InGamecontroller.SharedInstance.currentState : "");
		Player.RegisterScene("MainMenu", MainMenu);
		Player.RegisterScene("InGame", InGame);
		Player.RegisterScene("FunGame", InGame);
		Player.RegisterScene("MINI_GAME_GECHA", InGame);
	}

	static string RepoRoot()
	{
		for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
			if (Directory.Exists(Path.Combine(d.FullName, "stubs", "server"))) return d.FullName;
		return Directory.GetCurrentDirectory();
	}

	/// <summary>Creates the object at a/b/c (making missing parents), with the given components.</summary>
	static GameObject Node(string path, params Type[] components)
	{
		Transform parent = null;
		GameObject go = null;
		foreach (string name in path.Split('/'))
		{
			Transform found = parent == null ? Root(name) : parent.Find(name);
			go = found != null ? found.gameObject : new GameObject(name);
			if (parent != null) go.transform.SetParent(parent);
			else if (found == null) roots.Add(go);
			parent = go.transform;
		}
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}

	// The roots this scene has built so far (objects kept from the last scene are not among them).
	static readonly System.Collections.Generic.List<GameObject> roots = new System.Collections.Generic.List<GameObject>();

	static Transform Root(string name)
	{
		GameObject go = roots.Find(r => r != null && r.name == name);
		return go != null ? go.transform : null;
	}

	static void MainMenu()
	{
		roots.Clear();
		Node("Main Camera", typeof(Camera));
		Node("BRIT OVAL", typeof(MeshRenderer));
		// The 3D menus start hidden: the screens switch their first child on and off.
		foreach (string menu in new[] { "BatBowlSelection", "InAppSelection" })
		{
			for (int i = 0; i < 3; i++) Node(menu + "/Block/Option" + i, typeof(MeshRenderer));
			Node(menu + "/Block", typeof(SwipeScrollableObjects)).SetActive(false);
		}
		for (int i = 0; i < 5; i++)
		{
			string league = "QuickChallenges/BackGround/Objects/League" + (i + 1);
			Node(league + "/title", typeof(TextMesh));
			Node(league + "/Lock", typeof(MeshRenderer));
			Node(league + "/trophyStarValue", typeof(TextMesh));
		}
		Node("QuickChallenges/BackGround/Objects", typeof(SwipeScrollableObjects1));
		Node("QuickChallenges/BackGround").SetActive(false);
		foreach (string sub in new[] { "SubChallanges1", "SubChallanges2" })
		{
			for (int i = 0; i < 15; i++)
			{
				string round = sub + "/BackGround/Objects/Round" + (i + 1);
				for (int j = 1; j <= 3; j++) Node(round + "/Lock/titleStar" + j, typeof(MeshRenderer));
				Node(round + "/Lock", typeof(MeshRenderer));
				Node(round + "/textHeading", typeof(TextMesh));
				Node(round + "/title", typeof(TextMesh));
			}
			Node(sub + "/BackGround/Objects", typeof(SwipeScrollableObjects2));
			Node(sub + "/BackGround").SetActive(false);
		}
		for (int i = 0; i < 13; i++)
		{
			string row = "AchievementBatting/BackGround/List/Row" + (i + 1);
			Node(row + "/Icon", typeof(MeshRenderer));
			Node(row + "/Title", typeof(TextMesh));
			Node(row + "/Detail", typeof(TextMesh));
		}
		Node("AchievementBatting/BackGround").SetActive(false);

		Node("InternetReachabilityVerifier", typeof(InternetReachabilityVerifier), typeof(SkeletonIRVExample));
		Node("IGameLoading", typeof(IGameLoading));
		Node("AdmobAdapter", typeof(AdmobAdapter));
		Node("IPLEventManager", typeof(IPLEventManager));
		Node("ZAPRAdapter", typeof(ZAPRAdapter));
		Node("Controls", typeof(SwipeControl2), typeof(TapControl), typeof(MySound)).GetComponent<SwipeControl2>().maxValue = 4;
		GameManager gm = Node("GameManager").AddComponent<GameManager>();
		// The Spin To Win pack list: six tick boxes, each worth the balls of its row (GameManager.ballCount).
		int[] balls = { 5, 12, 20, 28, 36, 50 };
		gm.buttonList = new ToggleAction[6];
		for (int i = 0; i < 6; i++)
			gm.buttonList[i] = new ToggleAction { position = new Rect(230, 34 * i + 248, 21, 21), currentValue = "" + balls[i] };
		Node("DirectIPL2017LevelSelection", typeof(DirectIPL2017LevelSelection));
	}

	static void InGame()
	{
		roots.Clear();
		Node("Main Camera", typeof(Camera), typeof(CameraManager));
		Node("TieTexture_Camera", typeof(Camera));
		// The store opens from the pause menu too, with its 3D item row.
		for (int i = 0; i < 3; i++) Node("InAppSelection/Block/Option" + i, typeof(MeshRenderer));
		Node("InAppSelection/Block", typeof(SwipeScrollableObjects)).SetActive(false);
		Node("DuckObject/Duck", typeof(MeshRenderer)).SetActive(false);
		Node("Sound", typeof(MySound), typeof(TapControl), typeof(Effects));
		Node("Ball", typeof(BallScript));
		Node("Umpire", typeof(Umpire));
		Node("Runner", typeof(Runner));
		Node("WicketKeeper", typeof(WicketKeeper));
		Node("Bowler", typeof(BowlerScript));
		GameObject batsman = Node("Batsman", typeof(BatsmanScript), typeof(Batsman_Slow_Animation));
		GameObject opponent = Node("OpponentBatsman");
		InGamecontroller controller = Node("InGamecontroller").AddComponent<InGamecontroller>();
		controller.playerBatsMan_RH = batsman.transform;
		controller.OpponentBatsMan_RH = opponent.transform;
	}
}
