/*
 * Shows a confirmation backdrop with Go and Back buttons as the GUI fades in. Pressing Go fades
 * the GUI out at one unit per second and loads the race scene once alpha reaches zero. Back loads
 * the start menu immediately.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
[AddComponentMenu("Snowboarder/Menu/ConfirmMenu")]
[ExecuteInEditMode()]
public class confirmmenu_06 : MonoBehaviour
{
	public GUISkin gSkin;

	public Texture2D backdrop;

	private bool isLoading = false;

	private float guiAlpha = 0f;

	public confirmmenu_06()
	{
	}

	public virtual void Update()
	{
		guiAlpha = Mathf.MoveTowards(guiAlpha, isLoading ? 0 : 1, Time.deltaTime);
		if (isLoading && guiAlpha == 0)
			Application.LoadLevel("race");
	}

	public virtual void OnGUI()
	{
		GUI.skin = gSkin;
		GUI.color = new Color(1, 1, 1, guiAlpha);
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), backdrop);
		if (isLoading)
		{
			GUILayout.Label("Loading...");
			return;
		}
		isLoading = GUILayout.Button("Go");
		if (GUILayout.Button("Back"))
			Application.LoadLevel("startmenu_00");
	}

	public virtual void Main()
	{
	}
}
