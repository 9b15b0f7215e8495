/*
 * After a two-second wait, loads the scene named "2_GamePlay" by name.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LoadGamePlay : MonoBehaviour
{
	public virtual void Start()
	{
		StartCoroutine(Load_Next_Level());
	}
	
	public virtual IEnumerator Load_Next_Level()
	{
		yield return new WaitForSeconds(2);
		Application.LoadLevel("2_GamePlay");
	}
}
