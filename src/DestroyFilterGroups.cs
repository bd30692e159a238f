/*
 * Destroys every child of the assigned object. Unity defers Destroy until the frame ends, so
 * childCount stays steady while the loop indexes the children.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityEngine.SceneManagement;
using UnityEngine.Events;
using UnityEngine.UI;
using Mono.Data.Sqlite;
using UnityScript.Lang;

[Serializable]
public class DestroyFilterGroups : MonoBehaviour
{
	public GameObject @object;

	public virtual void destroyFilterGroups()
	{
		for (var i = 0; i < @object.transform.childCount; i++)
		{
			Destroy(@object.transform.GetChild(i).gameObject);
		}
	}
}
