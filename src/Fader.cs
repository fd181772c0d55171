/*
 * Draws a full-screen texture on every GUI pass with an alpha that drifts toward 0 or 1 at
 * fadeSpeed per second; fadeIn and fadeOut only flip the drift direction.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Snowboarder/Menu/Fader")]
public class Fader : MonoBehaviour
{
	public Texture2D fadeOutTexture;

	public float fadeSpeed = 0.8f;

	public int drawDepth = -1000;

	private float alpha = 1f;

	private int fadeDir = -1;

	public Fader()
	{
	}

	public virtual void OnGUI()
	{
		// Starting at alpha 1 with fadeDir -1, a fadeSpeed of 0.8 clears the screen in 1.25
		// seconds, and the clamp holds alpha there afterwards.
		alpha = Mathf.Clamp01(alpha + fadeDir * fadeSpeed * Time.deltaTime);
		GUI.color = new Color(1, 1, 1, alpha);
		GUI.depth = drawDepth;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
	}

	public virtual void fadeIn()
	{
		fadeDir = -1;
	}

	public virtual void fadeOut()
	{
		fadeDir = 1;
	}

	public virtual void Awake()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Main()
	{
	}
}
