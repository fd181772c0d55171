using System;
using Boo.Lang;
using UnityEngine;

/// <summary>
/// Runs in edit mode too, so its callbacks fire in the editor without entering play mode.
/// </summary>
[Serializable]
[ExecuteInEditMode()]
[AddComponentMenu("Snowboarder/Menu/StartMenu")]
public class startmenu_00 : MonoBehaviour
{
	public GUIText gPlayerName;

	public GUISkin gSkin;

	public Texture2D backdrop;

	/// <summary>
	/// The four model slots are separate fields; a fifth rider needs another field.
	/// </summary>
	public Transform PlayerModel0;

	public Transform PlayerModel1;

	public Transform PlayerModel2;

	public Transform PlayerModel3;

	private bool isLoading = false;

	private float guiAlpha = 0f;

	public startmenu_00()
	{
	}

	public virtual void Awake()
	{
	}

	public virtual void DisplayModel(int _index)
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
