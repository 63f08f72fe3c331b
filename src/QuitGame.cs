/*
 * Escape toggles a quit-confirmation panel drawn with IMGUI, and time scale is zero while it is
 * open. Yes quits the application and No closes the panel.
 */
using UnityEngine;

public class QuitGame : MonoBehaviour
{
	public GUIStyle Quit;
	public Rect QuitR ;
	public GUIStyle yes;
	public Rect yesR ;
	public GUIStyle no;
	public Rect noR ;
	public Texture2D panelText;
	public Rect panelR ;
	public Texture2D panel1Text;
	public Rect panel1R ;
	/// <summary>
	/// Static, so other scripts can set it too, and Update maps it to the time scale every frame.
	/// </summary>
	public static bool isQuit;
	bool isMusic;
	/// <summary>
	/// The rects are laid out in 1280x800 space and scaled per axis, so a 1920x1080 screen gives
	/// factors 1.5 and 1.35.
	/// </summary>
	private float native_width = 1280;
	private float native_height = 800;
	void Start()
	{
		isQuit=false;
		isMusic = true;
	}
	void Update ()
	{
		if(isQuit)
			Time.timeScale = 0;
		else
			Time.timeScale = 1;
		if(Input.GetKeyDown (KeyCode.Escape))
		{
			isQuit = !isQuit;
		}
		}
	void OnGUI(){
		GUI.depth = -1200;
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));
		if(isQuit==true)
		{
			GUI.DrawTexture(panel1R,panel1Text);
			Time.timeScale = 0;
			GUI.DrawTexture(panelR,panelText);
			GUI.Label(QuitR,"",Quit);
			if(GUI.Button(yesR,"",yes))
			{
				Application.Quit();
			}
			if(GUI.Button(noR,"",no))
			{
				isQuit=false;
			}
		}
	}
}
