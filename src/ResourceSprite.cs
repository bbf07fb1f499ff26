/*
 * Keeps the latest awakened instance in a static field.
 */
using UnityEngine;

public class ResourceSprite : MonoBehaviour {

	public static ResourceSprite Instance;

	private void Awake()
	{
		Instance = this;
	}
}
