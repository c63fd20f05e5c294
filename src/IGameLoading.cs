/*
 * Plays a looping loading animation from one sprite-sheet texture cut into rowCount by colCount
 * cells. Start scales the sheet so that one cell fills DisplayCordSprite. Update turns elapsed
 * time into a cell index and a negative offset, and OnGUI draws the whole sheet shifted by that
 * offset inside a clipping group, so only the current cell shows. Awake disables the component so
 * nothing runs or draws until SetLoader(true). The time and index are static and shared, and
 * resetValue restarts the animation.
 */
using UnityEngine;
public class IGameLoading : MonoBehaviour
{

	public Texture2D LoadingIGame;
	public Texture2D BG_Text;
	public Texture2D LoadingBG;
	public int rowCount = 1;
	public int colCount = 1;
	public Rect DisplayCordSprite = new Rect( 0f, 0f, 100f, 100f );
	public int framePerSeconds = 10;
	public int depthOfGUI;
	private int totalcell;
	private float width, height;
	private static int index = 0;
	public static bool isLoading = false;
	
	private Vector2 size = new Vector2();
	private Vector2 offset = new Vector2();
	private Vector2 scaleFactor = new Vector2();
	public bool isOnces = true;
	private static float waitTime = 0.0f;
	public static bool PlayAnimation = true;
	
	public static IGameLoading _loadingManager;
	
	void Awake()
	{
		if(_loadingManager == null)
		{
			_loadingManager = this;
		}
		SetLoader(false);
	}
	
	
	public void SetLoader( bool b )
	{
		if( enabled != b )
			enabled = b;

	}
	public void SetLoaderForIPL( bool b )
	{
		if( enabled != b )
			enabled = b;

	}
	
	void Start()
	{
		
		// Start replaces any inspector value with this fixed rect in 1024x768 reference
		// coordinates.
		DisplayCordSprite = new Rect (478f , 350f ,100f ,100f);
		totalcell = rowCount * colCount;
		width = LoadingIGame.width;
		height = LoadingIGame.height;
		
		isOnces = true;
		
		// For an 800x400 sheet with 4 columns and 2 rows, a cell is 200x200, the scale is 0.5, the
		// sheet is drawn at 400x200 and each cell at 100x100.
		size = new Vector2((width / colCount),(height / rowCount));
		scaleFactor = new Vector2(DisplayCordSprite.width / size.x,DisplayCordSprite.height / size.y);
		width *= scaleFactor.x;
		height *= scaleFactor.y;
		size.x = size.x * scaleFactor.x;
		size.y = size.y * scaleFactor.y;
		
	}

	void Update()
	{
		
		if (PlayAnimation) {
			// Time steps by the frame time, so the animation plays at framePerSeconds whatever the
			// frame rate.
			waitTime += Time.deltaTime;
			LoadingSpritePlay ();
		}
	}
	void LoadingSpritePlay()
	{
		// At 10 fps after 1.25 s the index is 12 % 8 = 4, which gives column 0 and row 1, so the
		// offset is (0, -100) with the scaled cells above.
		index = (int)(waitTime * framePerSeconds) % (rowCount*colCount);
		
		index = index % totalcell;
		offset.x = (index % colCount) * -size.x;
		offset.y = (index / colCount) * -size.y;
	}
	
	void OnGUI () 
	{
		GUI.depth = -100;
		// This scales the 1024x768 design space to the real screen, so the sprite keeps its
		// relative place at any resolution.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0.0f,0.0f,0.0f),Quaternion.identity, new Vector3(Screen.width/1024f, Screen.height/768f, 1.0f)); 
		GUI.BeginGroup (DisplayCordSprite);
		GUI.DrawTexture(new Rect(offset.x,offset.y,width,height),LoadingIGame);
		GUI.EndGroup();
	}
	
	public static void resetValue()
	{
		waitTime=0.0f;
		index=0;
	}
}
