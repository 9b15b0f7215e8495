/*
 * Plays one of its audio sources, chosen by an integer code, after a quarter-second delay.
 * Play_Respective_Sound is a coroutine, so callers start it with StartCoroutine; codes 0 to 16 map
 * to fixed sources, and any other code does nothing.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SoundManager : MonoBehaviour
{
	public AudioSource coin_drop_sound1;
	public AudioSource coin_drop_sound2;
	public AudioSource coin_drop_sound3;
	public AudioSource coin_drop_sound4;
	public AudioSource single_coin_popup;
	public AudioSource double_coin_popup;
	public AudioSource triple_coin_popup;
	public AudioSource multi_coin_popup;
	public AudioSource levelup_popup;
	public AudioSource prizes_popup;
	public AudioSource shake_available;
	public AudioSource shake_not_available;
	public AudioSource special_coin;
	public AudioSource coin_walls;
	public AudioSource coin_regenerate;
	public AudioSource giant_coin;
	/// <summary>
	/// For most codes the sound is skipped when its source is already playing; that check runs
	/// before the 0.25 s wait, so two calls inside that window can both reach Play.
	/// </summary>
	public virtual IEnumerator Play_Respective_Sound(int i)
	{
		switch (i)
		{
			// Codes 0 to 3 are the coin drop sounds GameManager picks at random for each drop.
			case 0:
				if (!coin_drop_sound1.isPlaying)
				{
					yield return new WaitForSeconds(0.25F);
					coin_drop_sound1.Play();
				}
				break;
			case 1:
				if (!coin_drop_sound2.isPlaying)
				{
					yield return new WaitForSeconds(0.25F);
					coin_drop_sound2.Play();
				}
				break;
			case 2:
				if (!coin_drop_sound3.isPlaying)
				{
					yield return new WaitForSeconds(0.25F);
					coin_drop_sound3.Play();
				}
				break;
			case 3:
				if (!coin_drop_sound4.isPlaying)
				{
					yield return new WaitForSeconds(0.25F);
					coin_drop_sound4.Play();
				}
				break;
			case 4:
				if (!single_coin_popup.isPlaying)
				{
					yield return new WaitForSeconds(0.25F);
					single_coin_popup.Play();
				}
				break;
			// Code 5 has no isPlaying check, so every call plays double_coin_popup again after the
			// delay.
			case 5:
				yield return new WaitForSeconds(0.25F);
				double_coin_popup.Play();
				break;
			case 6:
				if (!triple_coin_popup.isPlaying)
				{
					yield return new WaitForSeconds(0.25F);
					triple_coin_popup.Play();
				}
				break;
			case 7:
				if (!multi_coin_popup.isPlaying)
				{
					yield return new WaitForSeconds(0.25F);
					multi_coin_popup.Play();
				}
				break;
			case 8:
				if (!levelup_popup.isPlaying)
				{
					yield return new WaitForSeconds(0.25F);
					levelup_popup.Play();
				}
				break;
			case 9:
				if (!prizes_popup.isPlaying)
				{
					yield return new WaitForSeconds(0.25F);
					prizes_popup.Play();
				}
				break;
			case 10:
				if (!shake_available.isPlaying)
				{
					yield return new WaitForSeconds(0.25F);
					shake_available.Play();
				}
				break;
			// Code 11 is what GameManager plays when a tap cannot drop a coin.
			case 11:
				if (!shake_not_available.isPlaying)
				{
					yield return new WaitForSeconds(0.25F);
					shake_not_available.Play();
				}
				break;
			case 12:
				if (!coin_walls.isPlaying)
				{
					yield return new WaitForSeconds(0.25F);
					coin_walls.Play();
				}
				break;
			case 13:
				if (!coin_regenerate.isPlaying)
				{
					yield return new WaitForSeconds(0.25F);
					coin_regenerate.Play();
				}
				break;
			// Codes 14 and 16 both play giant_coin; special_coin is code 15.
			case 14:
				if (!giant_coin.isPlaying)
				{
					yield return new WaitForSeconds(0.25F);
					giant_coin.Play();
				}
				break;
			case 15:
				if (!special_coin.isPlaying)
				{
					yield return new WaitForSeconds(0.25F);
					special_coin.Play();
				}
				break;
			case 16:
				if (!giant_coin.isPlaying)
				{
					yield return new WaitForSeconds(0.25F);
					giant_coin.Play();
				}
				break;
		}
	}
}
