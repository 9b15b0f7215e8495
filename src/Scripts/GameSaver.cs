using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;

[System.Serializable]
public class GameSaver : MonoBehaviour
{
	public int countObjects;
	public GUIManager gui_manager_ref;
	
	public virtual void OnApplicationQuit()
	{
		
		PlayerPrefs.SetInt("Coins_Available", System.Convert.ToInt32(gui_manager_ref.coins_available));
		PlayerPrefs.SetInt("Game_Level", System.Convert.ToInt32(GUIManager.game_level));
		PlayerPrefs.SetInt("Coins_Drop_At_Exact_Location", System.Convert.ToInt32(gui_manager_ref.coin_drop_at_exact_location));
		PlayerPrefs.SetInt("Coins_Need_To_Drop", System.Convert.ToInt32(GUIManager.level_clear_at));
		PlayerPrefs.SetString("sysString", System.DateTime.Now.ToBinary().ToString());
		PlayerPrefs.SetInt("for_next_level", (int)gui_manager_ref.for_next_level);
		PlayerPrefs.SetInt("regen_limit", System.Convert.ToInt32(gui_manager_ref.regen_limit));
		PlayerPrefs.SetString("level_clear_prize_texture", string.Empty + System.Convert.ToString(gui_manager_ref.level_clear_prize_texture.name));
		PlayerPrefs.SetFloat("Size_of_level_container", System.Convert.ToSingle(gui_manager_ref.size_of_level_container));
		PlayerPrefs.SetFloat("level_meter_incrementer", System.Convert.ToSingle(gui_manager_ref.level_meter_incrementer));
		PlayerPrefs.SetFloat("Level_bucket", System.Convert.ToSingle(gui_manager_ref.level_bucket));
		PlayerPrefs.SetFloat("Shake_Power", System.Convert.ToSingle(gui_manager_ref.shake_power_meter_incrementer));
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
		
		if((GameObject.FindGameObjectsWithTag("Coin") as GameObject[]).Length > 0)
		{
			for(int p = 0, pValue = (GameObject.FindGameObjectsWithTag("Coin") as GameObject[]).Length; p < pValue; p++)
			{
				PlayerPrefs.SetInt("SmallGoldCoin_Count", countObjects);
				PlayerPrefsX.SetVector3((RuntimeServices.op_Addition("SmallGoldCoin_Position:",countObjects) as string), GameObject.FindGameObjectsWithTag("Coin")[(p)].transform.position);
				PlayerPrefsX.SetQuaternion((RuntimeServices.op_Addition("SmallGoldCoin_Rotation:",countObjects) as string), GameObject.FindGameObjectsWithTag("Coin")[(p)].transform.rotation);	
				countObjects++;
			}
			
			countObjects = 0;
		}
		
		
		if((GameObject.FindGameObjectsWithTag("BonusCoin") as GameObject[]).Length > 0)
		{
			for(int s = 0, sValue = (GameObject.FindGameObjectsWithTag("BonusCoin") as GameObject[]).Length; s < sValue; s++)
			{
				PlayerPrefs.SetInt("Silver_Coin_Count", countObjects);
				PlayerPrefsX.SetVector3((RuntimeServices.op_Addition("Silver_Coin_Position:",countObjects) as string), GameObject.FindGameObjectsWithTag("BonusCoin")[(s)].transform.position);
				PlayerPrefsX.SetQuaternion((RuntimeServices.op_Addition("Silver_Coin_Rotation:",countObjects) as string), GameObject.FindGameObjectsWithTag("BonusCoin")[(s)].transform.rotation);
				countObjects++;
			}
			countObjects = 0;
		}
		
		if((GameObject.FindGameObjectsWithTag("BonusXP15") as GameObject[]).Length > 0)
		{
			for(int z = 0, zValue = (GameObject.FindGameObjectsWithTag("BonusXP15") as GameObject[]).Length; z < zValue; z++)
			{
				PlayerPrefs.SetInt("XP15_Coin_Count", countObjects);
				PlayerPrefsX.SetVector3((RuntimeServices.op_Addition("XP15_Coin_Position:",countObjects) as string), GameObject.FindGameObjectsWithTag("BonusXP15")[(z)].transform.position);
				PlayerPrefsX.SetQuaternion((RuntimeServices.op_Addition("XP15_Coin_Rotation:",countObjects) as string), GameObject.FindGameObjectsWithTag("BonusXP15")[(z)].transform.rotation);
				countObjects++;
			}
			countObjects = 0;
		}
		
		if((GameObject.FindGameObjectsWithTag("BonusXp30") as GameObject[]).Length > 0)
		{
			for(int ax = 0, axValue = (GameObject.FindGameObjectsWithTag("BonusXp30") as GameObject[]).Length; ax < axValue; ax++)
			{
				PlayerPrefs.SetInt("XP30_Coin_Count", countObjects);
				PlayerPrefsX.SetVector3((RuntimeServices.op_Addition("XP30_Coin_Position:",countObjects) as string), GameObject.FindGameObjectsWithTag("BonusXp30")[(ax)].transform.position);
				PlayerPrefsX.SetQuaternion((RuntimeServices.op_Addition("XP30_Coin_Rotation:",countObjects) as string), GameObject.FindGameObjectsWithTag("BonusXp30")[(ax)].transform.rotation);
				countObjects++;
			}
			countObjects = 0;
		}
		
		if((GameObject.FindGameObjectsWithTag("CoinGift") as GameObject[]).Length > 0)
		{
			for(int ba = 0, baValue = (GameObject.FindGameObjectsWithTag("CoinGift") as GameObject[]).Length; ba < baValue; ba++)
			{
				PlayerPrefs.SetInt("CoinGift_Coin_Count", countObjects);
				PlayerPrefsX.SetVector3((RuntimeServices.op_Addition("CoinGift_Coin_Position:",countObjects) as string), GameObject.FindGameObjectsWithTag("CoinGift")[(ba)].transform.position);
				PlayerPrefsX.SetQuaternion((RuntimeServices.op_Addition("CoinGift_Coin_Rotation:",countObjects) as string), GameObject.FindGameObjectsWithTag("CoinGift")[(ba)].transform.rotation);
				countObjects++;
			}
			countObjects = 0;
		}
		
		if((GameObject.FindGameObjectsWithTag("CoinShower") as GameObject[]).Length > 0)
		{
			for(int bd = 0, bdValue = (GameObject.FindGameObjectsWithTag("CoinShower") as GameObject[]).Length; bd < bdValue; bd++)
			{
				PlayerPrefs.SetInt("CoinShower_Coin_Count", countObjects);
				PlayerPrefsX.SetVector3((RuntimeServices.op_Addition("CoinShower_Coin_Position:",countObjects) as string), GameObject.FindGameObjectsWithTag("CoinShower")[(bd)].transform.position);
				PlayerPrefsX.SetQuaternion((RuntimeServices.op_Addition("CoinShower_Coin_Rotation:",countObjects) as string), GameObject.FindGameObjectsWithTag("CoinShower")[(bd)].transform.rotation);
				countObjects++;
			}
			countObjects = 0;
		}
		
		if((GameObject.FindGameObjectsWithTag("CoinWalls") as GameObject[]).Length > 0)
		{
			for(int bg = 0, bgValue = (GameObject.FindGameObjectsWithTag("CoinWalls") as GameObject[]).Length; bg < bgValue; bg++)
			{
				PlayerPrefs.SetInt("CoinWalls_Coin_Count", countObjects);
				PlayerPrefsX.SetVector3((RuntimeServices.op_Addition("CoinWalls_Coin_Position:",countObjects) as string), GameObject.FindGameObjectsWithTag("CoinWalls")[(bg)].transform.position);
				PlayerPrefsX.SetQuaternion((RuntimeServices.op_Addition("CoinWalls_Coin_Rotation:",countObjects) as string), GameObject.FindGameObjectsWithTag("CoinWalls")[(bg)].transform.rotation);
				countObjects++;
			}
			countObjects = 0;
		}
		
		if((GameObject.FindGameObjectsWithTag("GiantCoin") as GameObject[]).Length > 0)
		{
			for(int bj = 0, bjValue = (GameObject.FindGameObjectsWithTag("GiantCoin") as GameObject[]).Length; bj < bjValue; bj++)
			{
				PlayerPrefs.SetInt("GiantCoin_Coin_Count", countObjects);
				PlayerPrefsX.SetVector3((RuntimeServices.op_Addition("GiantCoin_Coin_Position:",countObjects) as string), GameObject.FindGameObjectsWithTag("GiantCoin")[(bj)].transform.position);
				PlayerPrefsX.SetQuaternion((RuntimeServices.op_Addition("GiantCoin_Coin_Rotation:",countObjects) as string), GameObject.FindGameObjectsWithTag("GiantCoin")[(bj)].transform.rotation);
				countObjects++;
			}
			countObjects = 0;
		}
		
		if((GameObject.FindGameObjectsWithTag("gift") as GameObject[]).Length > 0)
		{
			for(int bm = 0, bmValue = (GameObject.FindGameObjectsWithTag("gift") as GameObject[]).Length; bm < bmValue; bm++)
			{
				PlayerPrefs.SetInt("Count_gift", countObjects);
				PlayerPrefs.SetString((RuntimeServices.op_Addition("gift_name",countObjects) as string), GameObject.FindGameObjectsWithTag("gift")[(bm)].name);
				PlayerPrefsX.SetVector3((RuntimeServices.op_Addition("gift_Position:",countObjects) as string), GameObject.FindGameObjectsWithTag("gift")[(bm)].transform.position);
				countObjects++;
			}
			countObjects = 0;
		}
	}
}
