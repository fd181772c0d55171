using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Snowboarder/Object/Follow Object")]
public class followObject : MonoBehaviour
{
	/// <summary>
	/// The object this one tracks.
	/// </summary>
	public GameObject ah;

	public followObject()
	{
	}

	/// <summary>
	/// Uses LateUpdate so the target's Update movement for the frame has already run before
	/// following.
	/// </summary>
	public virtual void LateUpdate()
	{
		if (ah != null)
			transform.position = ah.transform.position;
	}

	public virtual void Main()
	{
	}
}
