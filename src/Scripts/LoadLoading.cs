/*
 * Waits one second after Start, then loads the "1_LoadingScreen" scene by name.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LoadLoading : MonoBehaviour
{
	public virtual void Start()
	{
		StartCoroutine(Load_Next_Level());
	}
	
	public virtual IEnumerator Load_Next_Level()
	{
		yield return new WaitForSeconds(1);
		Application.LoadLevel("1_LoadingScreen");
	}
}
