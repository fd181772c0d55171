/*
 * Copies the target's position onto this object after each frame's Update calls; does nothing
 * while no target is assigned.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Snowboarder/Object/Follow Object")]
public class followObject : MonoBehaviour
{
	public GameObject target;

	public followObject()
	{
	}

	public virtual void LateUpdate()
	{
		if (target != null)
			transform.position = target.transform.position;
	}

	public virtual void Main()
	{
	}
}
