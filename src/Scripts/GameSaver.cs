/*
 * Saves game state into PlayerPrefs when the application quits. Progress values and per-object
 * score arrays are copied from the referenced GUIManager and its statics, along with the quit
 * time. Then, for each of nine tags, every live object with that tag has its position and, except
 * for gifts, its rotation stored under keys built from a prefix and an index. countObjects is that
 * running index and is set back to 0 after each tag, so each group's indices start at 0.
 */
using UnityEngine;

[System.Serializable]
public class GameSaver : MonoBehaviour
{
	/// <summary>
	/// Running index into the per-tag keys; only used during OnApplicationQuit and left at 0
	/// between groups.
	/// </summary>
	public int countObjects;
	public GUIManager gui_manager_ref;
	
	public virtual void OnApplicationQuit()
	{
		
		PlayerPrefs.SetInt("Coins_Available", gui_manager_ref.coins_available);
		PlayerPrefs.SetInt("Game_Level", GUIManager.game_level);
		PlayerPrefs.SetInt("Coins_Drop_At_Exact_Location", gui_manager_ref.coin_drop_at_exact_location);
		PlayerPrefs.SetInt("Coins_Need_To_Drop", GUIManager.level_clear_at);
		// Stores the current local time as DateTime.ToBinary text; parsing it to a long and
		// passing that to DateTime.FromBinary gives the time back.
		PlayerPrefs.SetString("sysString", System.DateTime.Now.ToBinary().ToString());
		PlayerPrefs.SetInt("for_next_level", (int)gui_manager_ref.for_next_level);
		PlayerPrefs.SetInt("regen_limit", gui_manager_ref.regen_limit);
		// Only the texture's name is saved, so loading needs a way to find the texture by that
		// name.
		PlayerPrefs.SetString("level_clear_prize_texture", gui_manager_ref.level_clear_prize_texture.name);
		PlayerPrefs.SetFloat("Size_of_level_container", gui_manager_ref.size_of_level_container);
		PlayerPrefs.SetFloat("level_meter_incrementer", gui_manager_ref.level_meter_incrementer);
		PlayerPrefs.SetFloat("Level_bucket", gui_manager_ref.level_bucket);
		PlayerPrefs.SetFloat("Shake_Power", gui_manager_ref.shake_power_meter_incrementer);
		// PlayerPrefsX stores a whole int array under one key, one array per prize object.
		PlayerPrefsX.SetIntArray("objMiniCastle_Scores", gui_manager_ref.objMiniCastle_Scores);
		PlayerPrefsX.SetIntArray("objPrincesCap_Scores", gui_manager_ref.objPrincesCap_Scores);
		PlayerPrefsX.SetIntArray("objHorse_Scores", gui_manager_ref.objHorse_Scores);
		PlayerPrefsX.SetIntArray("objRegalChair_Scores", gui_manager_ref.objRegalChair_Scores);
		PlayerPrefsX.SetIntArray("objBagOfGold_Scores", gui_manager_ref.objBagOfGold_Scores);
		PlayerPrefsX.SetIntArray("objChalice_Scores", gui_manager_ref.objChalice_Scores);
		PlayerPrefsX.SetIntArray("objDragon_Scores", gui_manager_ref.objDragon_Scores);
		PlayerPrefsX.SetIntArray("objHuntingHorn_Scores", gui_manager_ref.objHuntingHorn_Scores);
		PlayerPrefsX.SetIntArray("objSword_Scores", gui_manager_ref.objSword_Scores);
		PlayerPrefsX.SetIntArray("objHelmet_Scores", gui_manager_ref.objHelmet_Scores);
		PlayerPrefsX.SetIntArray("objRing_Scores", gui_manager_ref.objRing_Scores);
		
		// The tag search runs again on each use inside the loop and entries are read by index, so
		// the loop relies on every search returning the same objects in the same order while
		// quitting.
		if(GameObject.FindGameObjectsWithTag("Coin").Length > 0)
		{
			for(int index = 0, count = GameObject.FindGameObjectsWithTag("Coin").Length; index < count; index++)
			{
				// The count key is rewritten on each pass with the index before it is incremented,
				// so it ends as the last index, not the number of objects: three coins save
				// indices 0, 1 and 2 and a count of 2.
				PlayerPrefs.SetInt("SmallGoldCoin_Count", countObjects);
				PlayerPrefsX.SetVector3("SmallGoldCoin_Position:" + countObjects, GameObject.FindGameObjectsWithTag("Coin")[index].transform.position);
				PlayerPrefsX.SetQuaternion("SmallGoldCoin_Rotation:" + countObjects, GameObject.FindGameObjectsWithTag("Coin")[index].transform.rotation);	
				countObjects++;
			}
			
			// Reset so the next tag group's keys start at index 0.
			countObjects = 0;
		}
		
		
		// Same scheme for each remaining tag: a count key plus Position:n and Rotation:n keys.
		// When a tag has no objects none of its keys are written, so values from an earlier save
		// stay in PlayerPrefs.
		if(GameObject.FindGameObjectsWithTag("BonusCoin").Length > 0)
		{
			for(int index = 0, count = GameObject.FindGameObjectsWithTag("BonusCoin").Length; index < count; index++)
			{
				PlayerPrefs.SetInt("Silver_Coin_Count", countObjects);
				PlayerPrefsX.SetVector3("Silver_Coin_Position:" + countObjects, GameObject.FindGameObjectsWithTag("BonusCoin")[index].transform.position);
				PlayerPrefsX.SetQuaternion("Silver_Coin_Rotation:" + countObjects, GameObject.FindGameObjectsWithTag("BonusCoin")[index].transform.rotation);
				countObjects++;
			}
			countObjects = 0;
		}
		
		if(GameObject.FindGameObjectsWithTag("BonusXP15").Length > 0)
		{
			for(int index = 0, count = GameObject.FindGameObjectsWithTag("BonusXP15").Length; index < count; index++)
			{
				PlayerPrefs.SetInt("XP15_Coin_Count", countObjects);
				PlayerPrefsX.SetVector3("XP15_Coin_Position:" + countObjects, GameObject.FindGameObjectsWithTag("BonusXP15")[index].transform.position);
				PlayerPrefsX.SetQuaternion("XP15_Coin_Rotation:" + countObjects, GameObject.FindGameObjectsWithTag("BonusXP15")[index].transform.rotation);
				countObjects++;
			}
			countObjects = 0;
		}
		
		// The tag searched is "BonusXp30" with a lowercase p, unlike "BonusXP15"; tag matching is
		// case-sensitive.
		if(GameObject.FindGameObjectsWithTag("BonusXp30").Length > 0)
		{
			for(int index = 0, count = GameObject.FindGameObjectsWithTag("BonusXp30").Length; index < count; index++)
			{
				PlayerPrefs.SetInt("XP30_Coin_Count", countObjects);
				PlayerPrefsX.SetVector3("XP30_Coin_Position:" + countObjects, GameObject.FindGameObjectsWithTag("BonusXp30")[index].transform.position);
				PlayerPrefsX.SetQuaternion("XP30_Coin_Rotation:" + countObjects, GameObject.FindGameObjectsWithTag("BonusXp30")[index].transform.rotation);
				countObjects++;
			}
			countObjects = 0;
		}
		
		if(GameObject.FindGameObjectsWithTag("CoinGift").Length > 0)
		{
			for(int index = 0, count = GameObject.FindGameObjectsWithTag("CoinGift").Length; index < count; index++)
			{
				PlayerPrefs.SetInt("CoinGift_Coin_Count", countObjects);
				PlayerPrefsX.SetVector3("CoinGift_Coin_Position:" + countObjects, GameObject.FindGameObjectsWithTag("CoinGift")[index].transform.position);
				PlayerPrefsX.SetQuaternion("CoinGift_Coin_Rotation:" + countObjects, GameObject.FindGameObjectsWithTag("CoinGift")[index].transform.rotation);
				countObjects++;
			}
			countObjects = 0;
		}
		
		if(GameObject.FindGameObjectsWithTag("CoinShower").Length > 0)
		{
			for(int index = 0, count = GameObject.FindGameObjectsWithTag("CoinShower").Length; index < count; index++)
			{
				PlayerPrefs.SetInt("CoinShower_Coin_Count", countObjects);
				PlayerPrefsX.SetVector3("CoinShower_Coin_Position:" + countObjects, GameObject.FindGameObjectsWithTag("CoinShower")[index].transform.position);
				PlayerPrefsX.SetQuaternion("CoinShower_Coin_Rotation:" + countObjects, GameObject.FindGameObjectsWithTag("CoinShower")[index].transform.rotation);
				countObjects++;
			}
			countObjects = 0;
		}
		
		if(GameObject.FindGameObjectsWithTag("CoinWalls").Length > 0)
		{
			for(int index = 0, count = GameObject.FindGameObjectsWithTag("CoinWalls").Length; index < count; index++)
			{
				PlayerPrefs.SetInt("CoinWalls_Coin_Count", countObjects);
				PlayerPrefsX.SetVector3("CoinWalls_Coin_Position:" + countObjects, GameObject.FindGameObjectsWithTag("CoinWalls")[index].transform.position);
				PlayerPrefsX.SetQuaternion("CoinWalls_Coin_Rotation:" + countObjects, GameObject.FindGameObjectsWithTag("CoinWalls")[index].transform.rotation);
				countObjects++;
			}
			countObjects = 0;
		}
		
		if(GameObject.FindGameObjectsWithTag("GiantCoin").Length > 0)
		{
			for(int index = 0, count = GameObject.FindGameObjectsWithTag("GiantCoin").Length; index < count; index++)
			{
				PlayerPrefs.SetInt("GiantCoin_Coin_Count", countObjects);
				PlayerPrefsX.SetVector3("GiantCoin_Coin_Position:" + countObjects, GameObject.FindGameObjectsWithTag("GiantCoin")[index].transform.position);
				PlayerPrefsX.SetQuaternion("GiantCoin_Coin_Rotation:" + countObjects, GameObject.FindGameObjectsWithTag("GiantCoin")[index].transform.rotation);
				countObjects++;
			}
			countObjects = 0;
		}
		
		// Gifts store the object name in place of a rotation, and the name key has no colon before
		// its index, e.g. gift_name0 beside gift_Position:0.
		if(GameObject.FindGameObjectsWithTag("gift").Length > 0)
		{
			for(int index = 0, count = GameObject.FindGameObjectsWithTag("gift").Length; index < count; index++)
			{
				PlayerPrefs.SetInt("Count_gift", countObjects);
				PlayerPrefs.SetString("gift_name" + countObjects, GameObject.FindGameObjectsWithTag("gift")[index].name);
				PlayerPrefsX.SetVector3("gift_Position:" + countObjects, GameObject.FindGameObjectsWithTag("gift")[index].transform.position);
				countObjects++;
			}
			countObjects = 0;
		}
	}
}
