/*
 * Deactivates the assigned GameObject with SetActive(false); the object stays in the scene and can
 * be reactivated later.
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
public class HideGameObject : MonoBehaviour
{
	public GameObject @object;

	public virtual void hideObject()
	{
		@object.SetActive(false);
	}
}
