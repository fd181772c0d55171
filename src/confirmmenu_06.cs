using System;
using Boo.Lang;
using UnityEngine;

/// <summary>
/// Marked to execute in edit mode, so its OnGUI also runs while the scene is only open in the
/// editor.
/// </summary>
[Serializable]
[AddComponentMenu("Snowboarder/Menu/ConfirmMenu")]
[ExecuteInEditMode()]
public class confirmmenu_06 : MonoBehaviour
{
	public GUISkin gSkin;

	public Texture2D backdrop;

	private bool isLoading = false;

	/// <summary>
	/// GUI opacity starts at zero, fully transparent.
	/// </summary>
	private float guiAlpha = 0f;

	public confirmmenu_06()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
	}

	public virtual void Main()
	{
	}
}
