/*
 * Lets the player cycle through four models, shows only the selected one with its name, and stores
 * the choice under SelectedPlayer, which the HUD reads when it wakes. Play fades the GUI out at
 * one unit per second and loads the confirm menu once alpha reaches zero.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
[ExecuteInEditMode()]
[AddComponentMenu("Snowboarder/Menu/StartMenu")]
public class startmenu_00 : MonoBehaviour
{
	public GUIText gPlayerName;

	public GUISkin gSkin;

	public Texture2D backdrop;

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
		DisplayModel(PlayerPrefs.GetInt("SelectedPlayer"));
	}

	public virtual void DisplayModel(int _index)
	{
		// _index must be 0 to 3, or models[_index] throws after the loop.
		var models = new[] { PlayerModel0, PlayerModel1, PlayerModel2, PlayerModel3 };
		for (var i = 0; i < models.Length; i++)
			models[i].gameObject.active = i == _index;
		gPlayerName.text = models[_index].gameObject.name;
		PlayerPrefs.SetInt("SelectedPlayer", _index);
	}

	public virtual void Update()
	{
		guiAlpha = Mathf.MoveTowards(guiAlpha, isLoading ? 0 : 1, Time.deltaTime);
		if (isLoading && guiAlpha == 0)
			Application.LoadLevel("confirmmenu_06");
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
		var index = PlayerPrefs.GetInt("SelectedPlayer");
		if (GUILayout.Button("<"))
			DisplayModel((index + 3) % 4);
		if (GUILayout.Button(">"))
			DisplayModel((index + 1) % 4);
		// Once set, OnGUI shows only the loading label, and Update starts the fade-out.
		isLoading = GUILayout.Button("Play");
	}

	public virtual void Main()
	{
	}
}
