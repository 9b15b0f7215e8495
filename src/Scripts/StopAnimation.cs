/*
 * Deactivates its own object on the first frame its Animation stops playing.
 */
using UnityEngine;

[System.Serializable]
public class StopAnimation : MonoBehaviour
{
	public virtual void Update()
	{
		if (!gameObject.GetComponent<Animation>().isPlaying)
			gameObject.active = false;
	}
}
