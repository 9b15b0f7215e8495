/*
 * Scores whatever falls into this object's trigger volume and spawns follow-up rewards.
 * OnTriggerEnter is the entry point. It sorts each incoming object by tag (plain, big and bonus
 * coins, and several bonus pickups), then separately by physics layer 8 to 18 with colour-prefixed
 * names, and writes the results into counters on the shared GUIManager. Coins that arrive close
 * together are tallied in count_coin_collided, and MessagePopup shows a popup for the running
 * tally. On a run's first coin, MessagePopup starts Timer, which three seconds later runs
 * InstantiateFunctionality to roll random rewards sized by that window's count, then clears the
 * tally. The other coroutines add delayed effects: a heavy falling coin with a gravity burst and
 * shake, prize particles, and a repeated wall sound.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Coin_Donater : MonoBehaviour
{
    /// <summary>
    /// Counts conversions in the CoinGift loop. The loop stops when it reaches 2 and it is set back
    /// to 0 after the loop, so it must be 0 whenever that loop begins.
    /// </summary>
    private int i = 0;

    /// <summary>
    /// Counter for the CoinShower loop. It runs from 0 through 6 and is set back to 0 afterwards,
    /// so every shower spawns seven coins again.
    /// </summary>
    private int j = 0;

    /// <summary>
    /// Number of coins counted in the current popup run. Timer resets it to 0 three seconds after
    /// the run's first coin. OnTriggerEnter also wraps it from above 5 back to 0 before counting,
    /// so the value passed to MessagePopup stays between 1 and 6.
    /// </summary>
    public int count_coin_collided = 0;

    /// <summary>
    /// Last tally handed to MessagePopup. InstantiateFunctionality reads it to choose which reward
    /// branch (1 to 6) runs. Nothing resets it, so it keeps the previous run's final count until
    /// the next coin arrives.
    /// </summary>
    private int numberOfCoinsDropped = 0;

    /// <summary>
    /// Holds the latest Random.Range(0, 10) roll, an integer from 0 to 9, so each single value
    /// tested against it has a one-in-ten chance. The four-coin branch of InstantiateFunctionality
    /// reuses one roll across its wait; the five- and six-coin branches redraw after waiting.
    /// </summary>
    private int lessNumberOfChances = 0;

    /// <summary>
    /// Separate 0 to 9 roll for the CoinShower extra reward. Values 4 and 7 win, a two-in-ten
    /// chance.
    /// </summary>
    private int lessNumberOfChancesForCoinShower = 0;

    private int k = 0;

    private int s = 0;

    /// <summary>
    /// Object named "Gold_Coin_FinalNew(Clone)". It is looked up once at the start of each
    /// InstantiateFunctionality run and is the object that may be swapped for a special coin.
    /// </summary>
    private GameObject GoldCoin_Main;

    /// <summary>
    /// Alias of GoldCoin_Main used during a swap; its position is copied before it is destroyed so
    /// the replacement lands in the same spot.
    /// </summary>
    private GameObject specialCoinRunTimeGameObject;

    /// <summary>
    /// Gift prefabs picked with Random.Range(0, 44), which yields 0 to 43, so this array needs at
    /// least 44 entries.
    /// </summary>
    public GameObject[] runtimeGiftsInstantiate;

    /// <summary>
    /// Special coin prefabs picked with Random.Range(0, 7), which yields indices 0 to 6, so at
    /// least seven entries are required.
    /// </summary>
    public GameObject[] runtimeSpecalCoins;

    public GameObject bigGoldCoin;

    public GameObject SilverBigCoin;

    public GameObject GoldCoin;

    /// <summary>
    /// Particle prefab used for every sparkle. It is parented under spawned gifts, placed where
    /// coins become special coins, and fired in bursts by Prizes_Particle.
    /// </summary>
    public GameObject prizes_effect;

    /// <summary>
    /// Prize banner object that the layer handlers switch on when GameStart is false.
    /// </summary>
    public GameObject prizes_gameObject;

    /// <summary>
    /// Holds a GUITexture whose texture MessagePopup swaps to match the tally. It is only made
    /// visible while GUI_Manager_ref.GameStart is false.
    /// </summary>
    public GameObject coin_popup;

    public GameObject model;

    private GameObject parent_GameObject;

    private GameObject child_GameObject;

    /// <summary>
    /// Shared score holder. Every branch of OnTriggerEnter writes coin counts, level progress and
    /// per-colour score arrays into it, and it gates popups through GameStart, so it must be
    /// assigned before any trigger fires.
    /// </summary>
    public GUIManager GUI_Manager_ref;

    /// <summary>
    /// Scratch position shared by several spawn paths. It holds either where a converted coin stood
    /// or a fresh random point for a special coin, and it is overwritten before each use.
    /// </summary>
    private Vector3 specialCoinRunTimeTransform;

    /// <summary>
    /// Random drop point for gifts: x between -9.797926 and 10.368, y fixed at 20, z between
    /// -16.83576 and 10.05223. The matching effect goes at the same x and z but at y 10.
    /// </summary>
    public Vector3 local_gift_position;

    public Animation animation_of_walls;

    /// <summary>
    /// Raised when a "BonusCoin" is scored. It unlocks the extra reward rolls in the one-, two- and
    /// three-coin branches of InstantiateFunctionality, each of which clears it again when it runs
    /// with the flag set.
    /// </summary>
    private bool IsSilverCoinCollided = false;

    private bool giantCoinFallForBonus = false;

    private bool isPrincessCap = false;

    private bool bagOfGold_Bonus = false;

    private bool isDragonBonus = false;

    private bool specialCoinBonus = false;

    /// <summary>
    /// Screen size captured once in Start. sw decides which shake meter cap applies in
    /// OnTriggerEnter; sh is stored alongside it.
    /// </summary>
    public float sw = 0;

    public float sh = 0;

    public Texture2D coin_texture;

    public Texture2D double_coin_texture;

    public Texture2D tripple_coin_texture;

    public Texture2D coin_attack_texture;

    public SoundManager sound_manager;

    public Coin_Destroyer objCoinDestroyer;

    /// <summary>
    /// Clears the silver flag and snapshots the screen size. The meter logic in OnTriggerEnter
    /// compares against sw, so this must run before the first trigger; until then sw is 0 and the
    /// narrow-screen cap would apply.
    /// </summary>
    public virtual void Start()
    {
        IsSilverCoinCollided = false;
        sw = Screen.width;
        sh = Screen.height;
    }

    /// <summary>
    /// Runs once for each collider entering the trigger. It works in three stages: raise the shake
    /// meter, handle the object by tag through one else-if chain, then test its layer against each
    /// of 8 to 18 in separate ifs. The layer tests are not chained to the tag chain, so an object
    /// can be scored by both a tag branch and a layer branch.
    /// </summary>
    public virtual void OnTriggerEnter(Collider collInfo)
    {
        // Meter growth depends on screen width. Up to 320 pixels the meter grows while it is at or
        // below 121; from 321 to 960 it grows while at or below 220; wider screens never grow it
        // here. The cap is checked before adding, so 120.8 plus a roll of 1.4 becomes 122.2,
        // slightly past the cap.
        if (GUI_Manager_ref.shake_power_meter_incrementer <= 121 && sw <= 320)
        {
            GUI_Manager_ref.shake_power_meter_incrementer = GUI_Manager_ref.shake_power_meter_incrementer + UnityEngine.Random.Range(0.5f, 1.5f);
        }
        else if (GUI_Manager_ref.shake_power_meter_incrementer <= 220 && sw > 320 && sw <= 960)
        {
            GUI_Manager_ref.shake_power_meter_incrementer = GUI_Manager_ref.shake_power_meter_incrementer + UnityEngine.Random.Range(0.5f, 1.5f);
        }

        // Wraps the run tally before this coin is counted. A seventh coin inside one window sees
        // 6, resets to 0 and is counted as 1, which makes MessagePopup start a fresh Timer.
        if (count_coin_collided > 5)
        {
            count_coin_collided = 0;
        }

        // Plain coin: one level step, one coin, one tally count and a popup. The coin is destroyed
        // so it cannot enter the trigger again.
        if (collInfo.gameObject.tag == "Coin")
        {
            GUI_Manager_ref.level_bucket = GUI_Manager_ref.level_bucket + GUI_Manager_ref.level_meter_incrementer;
            GUI_Manager_ref.coins_available++;
            GUI_Manager_ref.coin_drop_at_exact_location++;
            count_coin_collided++;

            MessagePopup(count_coin_collided);

            UnityEngine.Object.Destroy(collInfo.gameObject);
        }
        else if (collInfo.gameObject.tag == "BigGoldCoin")
        {
            GUI_Manager_ref.level_bucket = GUI_Manager_ref.level_bucket + GUI_Manager_ref.level_meter_incrementer;
            GUI_Manager_ref.coins_available = GUI_Manager_ref.coins_available + 8;
            GUI_Manager_ref.coin_drop_at_exact_location = GUI_Manager_ref.coin_drop_at_exact_location + 8;
            count_coin_collided++;

            MessagePopup(count_coin_collided);

            UnityEngine.Object.Destroy(collInfo.gameObject);
        }
        else if (collInfo.gameObject.tag == "BonusCoin")
        {
            // Worth 2 coins. It also raises IsSilverCoinCollided, which unlocks extra reward rolls
            // when the current run's Timer fires.
            specialCoinBonus = true;
            GUI_Manager_ref.level_bucket = GUI_Manager_ref.level_bucket + GUI_Manager_ref.level_meter_incrementer;
            IsSilverCoinCollided = true;
            GUI_Manager_ref.coins_available = GUI_Manager_ref.coins_available + 2;
            GUI_Manager_ref.coin_drop_at_exact_location = GUI_Manager_ref.coin_drop_at_exact_location + 2;
            count_coin_collided++;

            // Sound index 9 is the cue used with every gift and bonus spawn in this class.
            StartCoroutine(sound_manager.Play_Respective_Sound(9));

            MessagePopup(count_coin_collided);

            UnityEngine.Object.Destroy(collInfo.gameObject);
        }
        else if ((collInfo.gameObject.tag == "BonusXP15") || (collInfo.gameObject.tag == "BonusXp30"))
        {
            specialCoinBonus = true;

            GUI_Manager_ref.coins_available = GUI_Manager_ref.coins_available + 1;
            GUI_Manager_ref.coin_drop_at_exact_location = GUI_Manager_ref.coin_drop_at_exact_location + 1;
            count_coin_collided++;

            local_gift_position = new Vector3(UnityEngine.Random.Range(-9.797926f, 10.368f), 20, UnityEngine.Random.Range(-16.83576f, 10.05223f));
            // The gift appears at y 20 and its effect at y 10 below it. The effect is then
            // parented under the gift so it moves with the gift and is destroyed with it.
            parent_GameObject = (GameObject)UnityEngine.Object.Instantiate(runtimeGiftsInstantiate[UnityEngine.Random.Range(0, 44)], local_gift_position,
            Quaternion.identity);
            StartCoroutine(sound_manager.Play_Respective_Sound(9));
            child_GameObject = (GameObject)UnityEngine.Object.Instantiate(prizes_effect, new Vector3(local_gift_position.x, 10, local_gift_position.z),
            Quaternion.identity);
            child_GameObject.transform.parent = parent_GameObject.transform;

            // For example, with level_meter_incrementer at 2, BonusXP15 adds 30 to level_bucket
            // and BonusXp30 adds 60. This branch adds no separate base step.
            if (collInfo.gameObject.tag == "BonusXP15")
            {
                GUI_Manager_ref.level_bucket = GUI_Manager_ref.level_bucket + GUI_Manager_ref.level_meter_incrementer * 15;
                GUI_Manager_ref.coin_drop_at_exact_location = GUI_Manager_ref.coin_drop_at_exact_location + 15;

                StartCoroutine(sound_manager.Play_Respective_Sound(9));
            }
            else if (collInfo.gameObject.tag == "BonusXp30")
            {
                GUI_Manager_ref.level_bucket = GUI_Manager_ref.level_bucket + GUI_Manager_ref.level_meter_incrementer * 30;
                GUI_Manager_ref.coin_drop_at_exact_location = GUI_Manager_ref.coin_drop_at_exact_location + 30;

                StartCoroutine(sound_manager.Play_Respective_Sound(9));
            }

            UnityEngine.Object.Destroy(collInfo.gameObject);
        }
        else if (collInfo.gameObject.tag == "CoinGift")
        {
            // Turns up to two existing coins into random special coins, then drops a SilverBigCoin
            // with an effect. It does not advance count_coin_collided, so no popup or Timer
            // follows. The CoinGift object itself is left in the scene by this branch.
            specialCoinBonus = true;

            GUI_Manager_ref.level_bucket = GUI_Manager_ref.level_bucket + GUI_Manager_ref.level_meter_incrementer;
            GUI_Manager_ref.coins_available = GUI_Manager_ref.coins_available + 1;
            GUI_Manager_ref.coin_drop_at_exact_location = GUI_Manager_ref.coin_drop_at_exact_location + 1;
            // Snapshot of all "Coin"-tagged objects. Unity destroys objects at the end of the
            // frame, so converted coins stay valid in this array and the loop can still read their
            // positions.
            GameObject[] coins = GameObject.FindGameObjectsWithTag("Coin");
            for (int index = 0, count = coins.Length;
                index < count;
                index = index + 1)
            {
                // Stops after two conversions. With five coins only the first two in the array are
                // replaced, with one coin just that one, and with none the loop body never runs.
                if (i == 2)
                {
                    break;
                }

                specialCoinRunTimeTransform = coins[index].transform.position;
                UnityEngine.Object.Destroy(coins[index]);
                // The special coin takes the destroyed coin's exact position, followed by sound 15
                // and a sparkle at the same spot.
                UnityEngine.Object.Instantiate(runtimeSpecalCoins[UnityEngine.Random.Range(0, 7)], specialCoinRunTimeTransform, Quaternion.identity);
                StartCoroutine(sound_manager.Play_Respective_Sound(15));
                UnityEngine.Object.Instantiate(prizes_effect, specialCoinRunTimeTransform, Quaternion.identity);
                StartCoroutine(sound_manager.Play_Respective_Sound(9));

                i = i + 1;
            }

            // Reset so the next CoinGift again allows two conversions.
            i = 0;
            local_gift_position = new Vector3(UnityEngine.Random.Range(-9.797926f, 10.368f), 20, UnityEngine.Random.Range(-16.83576f, 10.05223f));
            // This big coin is placed directly at y 10, with no check for an existing gift, unlike
            // the gift drops elsewhere in this method.
            parent_GameObject = (GameObject)UnityEngine.Object.Instantiate(SilverBigCoin, new Vector3(local_gift_position.x, 10, local_gift_position.z), Quaternion.identity);
            StartCoroutine(sound_manager.Play_Respective_Sound(9));
            child_GameObject = (GameObject)UnityEngine.Object.Instantiate(prizes_effect, new Vector3(local_gift_position.x, 10, local_gift_position.z), Quaternion.identity);
            child_GameObject.transform.parent = parent_GameObject.transform;
        }
        else if (collInfo.gameObject.tag == "CoinShower")
        {
            // One coin plus a tally count, then seven gold coins dropped at random, then a
            // two-in-ten chance of a gift and a special coin. No popup is shown from this branch.
            specialCoinBonus = true;

            GUI_Manager_ref.level_bucket = GUI_Manager_ref.level_bucket + GUI_Manager_ref.level_meter_incrementer;
            GUI_Manager_ref.coins_available = GUI_Manager_ref.coins_available + 1;
            GUI_Manager_ref.coin_drop_at_exact_location = GUI_Manager_ref.coin_drop_at_exact_location + 1;
            count_coin_collided++;
            // The field j is the counter, and a random sound from 0 to 3 plays in the loop's
            // iterator part. So j from 0 to 6 yields seven coins and seven sounds.
            for (; j <= 6;
            StartCoroutine(sound_manager.Play_Respective_Sound(UnityEngine.Random.Range(0, 4))), j++)
            {
                // Each coin's x is drawn between 11.57829 and -11.17152 and its z between 28.38765
                // and 14.11805, at height 20.
                UnityEngine.Object.Instantiate(GoldCoin, new Vector3(UnityEngine.Random.Range(11.57829f, -11.17152f), 20, UnityEngine.Random.Range(28.38765f, 14.11805f)),
                Quaternion.identity);
            }

            j = 0;
            lessNumberOfChancesForCoinShower = UnityEngine.Random.Range(0, 10);
            if ((lessNumberOfChancesForCoinShower == 4) || (lessNumberOfChancesForCoinShower == 7))
            {
                // A gift drops only if FindGameObjectsWithTag finds nothing tagged "gift". The
                // special coin below is spawned whether or not that gift appeared.
                if (GameObject.FindGameObjectsWithTag("gift").Length == 0)
                {
                    local_gift_position = new Vector3(UnityEngine.Random.Range(-9.797926f, 10.368f), 20, UnityEngine.Random.Range(-16.83576f, 10.05223f));
                    parent_GameObject = (GameObject)UnityEngine.Object.Instantiate(runtimeGiftsInstantiate[UnityEngine.Random.Range(0, 44)], local_gift_position, Quaternion.identity);
                    StartCoroutine(sound_manager.Play_Respective_Sound(9));
                    child_GameObject = (GameObject)UnityEngine.Object.Instantiate(prizes_effect, new Vector3(local_gift_position.x, 10, local_gift_position.z),
                    Quaternion.identity);
                    child_GameObject.transform.parent = parent_GameObject.transform;
                }

                // The special coin uses a fresh random point in the gift drop area, not an
                // existing coin's position.
                specialCoinRunTimeTransform = new Vector3(UnityEngine.Random.Range(-9.797926f, 10.368f), 20, UnityEngine.Random.Range(-16.83576f, 10.05223f));
                UnityEngine.Object.Instantiate(runtimeSpecalCoins[UnityEngine.Random.Range(0, 7)], specialCoinRunTimeTransform, Quaternion.identity);
                StartCoroutine(sound_manager.Play_Respective_Sound(15));
                UnityEngine.Object.Instantiate(prizes_effect, specialCoinRunTimeTransform, Quaternion.identity);
            }
        }
        else if (collInfo.gameObject.tag == "CoinWalls")
        {
            // One coin plus a tally count, then it plays the walls animation's default clip and
            // schedules two wall sounds through Play_Walls_Sound.
            specialCoinBonus = true;

            GUI_Manager_ref.level_bucket = GUI_Manager_ref.level_bucket + GUI_Manager_ref.level_meter_incrementer;
            GUI_Manager_ref.coins_available = GUI_Manager_ref.coins_available + 1;
            GUI_Manager_ref.coin_drop_at_exact_location = GUI_Manager_ref.coin_drop_at_exact_location + 1;
            animation_of_walls.Play();
            count_coin_collided++;
            StartCoroutine(Play_Walls_Sound());
        }
        else if (collInfo.gameObject.tag == "GiantCoin")
        {
            // Drops a random gift with sound 16. When GameStart is false it also starts
            // Instantiate_Big_Coin, which later changes global gravity and pushes every coin.
            specialCoinBonus = true;
            giantCoinFallForBonus = true;

            GUI_Manager_ref.level_bucket = GUI_Manager_ref.level_bucket + GUI_Manager_ref.level_meter_incrementer;
            GUI_Manager_ref.coins_available = GUI_Manager_ref.coins_available + 1;
            GUI_Manager_ref.coin_drop_at_exact_location = GUI_Manager_ref.coin_drop_at_exact_location + 1;
            count_coin_collided++;
            local_gift_position = new Vector3(UnityEngine.Random.Range(-9.797926f, 10.368f), 20, UnityEngine.Random.Range(-16.83576f, 10.05223f));
            parent_GameObject = (GameObject)UnityEngine.Object.Instantiate(runtimeGiftsInstantiate[UnityEngine.Random.Range(0, 44)], local_gift_position,
            Quaternion.identity);
            child_GameObject = (GameObject)UnityEngine.Object.Instantiate(prizes_effect, new Vector3(local_gift_position.x, 10, local_gift_position.z),
            Quaternion.identity);
            child_GameObject.transform.parent = parent_GameObject.transform;

            StartCoroutine(sound_manager.Play_Respective_Sound(16));
            if (!GUI_Manager_ref.GameStart)
            {
                StartCoroutine(Instantiate_Big_Coin());
            }
        }

        // Layers 8 through 18 are handled the same way. The prize banner and particles show when
        // GameStart is false. One is added to the slot chosen by colour prefix (Red 0, Green 1,
        // Pink 2, Blue 3) in that layer's score array, one coin is added, and a gift drops if none
        // is tagged "gift". Names are compared both bare and with "(Clone)" because Unity appends
        // that suffix to instantiated copies.
        if (collInfo.gameObject.layer == 8)
        {
            if (!GUI_Manager_ref.GameStart)
            {
                // Shows the prize banner right away. The particle burst follows 1.7 seconds later
                // through Prizes_Particle.
                prizes_gameObject.active = true;

                StartCoroutine(sound_manager.Play_Respective_Sound(9));
                StartCoroutine(Prizes_Particle());
            }

            // Names other than these eight leave the score array unchanged but still earn the coin
            // below. Each score array must have at least four slots.
            if ((collInfo.gameObject.name == "RedMiniCastle") || (collInfo.gameObject.name == "RedMiniCastle(Clone)"))
            {
                GUI_Manager_ref.objMiniCastle_Scores[0]++;
            }
            else if ((collInfo.gameObject.name == "GreenMiniCastle") || (collInfo.gameObject.name == "GreenMiniCastle(Clone)"))
            {
                GUI_Manager_ref.objMiniCastle_Scores[1]++;
            }
            else if ((collInfo.gameObject.name == "PinkMiniCastle") || (collInfo.gameObject.name == "PinkMiniCastle(Clone)"))
            {
                GUI_Manager_ref.objMiniCastle_Scores[2]++;
            }
            else if ((collInfo.gameObject.name == "BlueMiniCastle") || (collInfo.gameObject.name == "BlueMiniCastle(Clone)"))
            {
                GUI_Manager_ref.objMiniCastle_Scores[3]++;
            }

            GUI_Manager_ref.coins_available = GUI_Manager_ref.coins_available + 1;
            GUI_Manager_ref.coin_drop_at_exact_location = GUI_Manager_ref.coin_drop_at_exact_location + 1;

            // Gift gate: a new gift is only spawned when FindGameObjectsWithTag finds nothing
            // tagged "gift".
            if (GameObject.FindGameObjectsWithTag("gift").Length == 0)
            {
                local_gift_position = new Vector3(UnityEngine.Random.Range(-9.797926f, 10.368f), 20, UnityEngine.Random.Range(-16.83576f, 10.05223f));
                parent_GameObject = (GameObject)UnityEngine.Object.Instantiate(runtimeGiftsInstantiate[UnityEngine.Random.Range(0, 44)], local_gift_position,
                Quaternion.identity);
                StartCoroutine(sound_manager.Play_Respective_Sound(9));
                child_GameObject = (GameObject)UnityEngine.Object.Instantiate(prizes_effect, new Vector3(local_gift_position.x, 10, local_gift_position.z), Quaternion.identity);
                child_GameObject.transform.parent = parent_GameObject.transform;
            }
        }

        // Same pattern as layer 8, scoring objPrincesCap_Scores, and it also raises isPrincessCap.
        if (collInfo.gameObject.layer == 9)
        {
            isPrincessCap = true;
            if (!GUI_Manager_ref.GameStart)
            {
                prizes_gameObject.active = true;

                StartCoroutine(sound_manager.Play_Respective_Sound(9));
                StartCoroutine(Prizes_Particle());
            }

            if ((collInfo.gameObject.name == "RedPrincesCap") || (collInfo.gameObject.name == "RedPrincesCap(Clone)"))
            {
                GUI_Manager_ref.objPrincesCap_Scores[0]++;
            }
            else if ((collInfo.gameObject.name == "GreenPrincesCap") || (collInfo.gameObject.name == "GreenPrincesCap(Clone)"))
            {
                GUI_Manager_ref.objPrincesCap_Scores[1]++;
            }
            else if ((collInfo.gameObject.name == "PinkPrincesCap") || (collInfo.gameObject.name == "PinkPrincesCap(Clone)"))
            {
                GUI_Manager_ref.objPrincesCap_Scores[2]++;
            }
            else if ((collInfo.gameObject.name == "BluePrincesCap") || (collInfo.gameObject.name == "BluePrincesCap(Clone)"))
            {
                GUI_Manager_ref.objPrincesCap_Scores[3]++;
            }

            GUI_Manager_ref.coins_available = GUI_Manager_ref.coins_available + 1;
            GUI_Manager_ref.coin_drop_at_exact_location = GUI_Manager_ref.coin_drop_at_exact_location + 1;
            if (GameObject.FindGameObjectsWithTag("gift").Length == 0)
            {
                local_gift_position = new Vector3(UnityEngine.Random.Range(-9.797926f, 10.368f), 20, UnityEngine.Random.Range(-16.83576f, 10.05223f));
                parent_GameObject = (GameObject)UnityEngine.Object.Instantiate(runtimeGiftsInstantiate[UnityEngine.Random.Range(0, 44)], local_gift_position,
                Quaternion.identity);
                StartCoroutine(sound_manager.Play_Respective_Sound(9));
                child_GameObject = (GameObject)UnityEngine.Object.Instantiate(prizes_effect, new Vector3(local_gift_position.x, 10, local_gift_position.z), Quaternion.identity);
                child_GameObject.transform.parent = parent_GameObject.transform;
            }
        }

        // Same pattern as layer 8, scoring objHorse_Scores.
        if (collInfo.gameObject.layer == 10)
        {
            if (!GUI_Manager_ref.GameStart)
            {
                prizes_gameObject.active = true;

                StartCoroutine(sound_manager.Play_Respective_Sound(9));
                StartCoroutine(Prizes_Particle());
            }

            if ((collInfo.gameObject.name == "RedHorse") || (collInfo.gameObject.name == "RedHorse(Clone)"))
            {
                GUI_Manager_ref.objHorse_Scores[0]++;
            }
            else if ((collInfo.gameObject.name == "GreenHorse") || (collInfo.gameObject.name == "GreenHorse(Clone)"))
            {
                GUI_Manager_ref.objHorse_Scores[1]++;
            }
            else if ((collInfo.gameObject.name == "PinkHorse") || (collInfo.gameObject.name == "PinkHorse(Clone)"))
            {
                GUI_Manager_ref.objHorse_Scores[2]++;
            }
            else if ((collInfo.gameObject.name == "BlueHorse") || (collInfo.gameObject.name == "BlueHorse(Clone)"))
            {
                GUI_Manager_ref.objHorse_Scores[3]++;
            }

            GUI_Manager_ref.coins_available = GUI_Manager_ref.coins_available + 1;
            GUI_Manager_ref.coin_drop_at_exact_location = GUI_Manager_ref.coin_drop_at_exact_location + 1;
            if (GameObject.FindGameObjectsWithTag("gift").Length == 0)
            {
                local_gift_position = new Vector3(UnityEngine.Random.Range(-9.797926f, 10.368f), 20, UnityEngine.Random.Range(-16.83576f, 10.05223f));
                parent_GameObject = (GameObject)UnityEngine.Object.Instantiate(runtimeGiftsInstantiate[UnityEngine.Random.Range(0, 44)], local_gift_position,
                Quaternion.identity);
                StartCoroutine(sound_manager.Play_Respective_Sound(9));
                child_GameObject = (GameObject)UnityEngine.Object.Instantiate(prizes_effect, new Vector3(local_gift_position.x, 10, local_gift_position.z), Quaternion.identity);
                child_GameObject.transform.parent = parent_GameObject.transform;
            }
        }

        // Same pattern as layer 8, scoring objRegalChair_Scores.
        if (collInfo.gameObject.layer == 11)
        {
            if (!GUI_Manager_ref.GameStart)
            {
                prizes_gameObject.active = true;

                StartCoroutine(sound_manager.Play_Respective_Sound(9));
                StartCoroutine(Prizes_Particle());
            }

            if ((collInfo.gameObject.name == "RedRegalChair") || (collInfo.gameObject.name == "RedRegalChair(Clone)"))
            {
                GUI_Manager_ref.objRegalChair_Scores[0]++;
            }
            else if ((collInfo.gameObject.name == "GreenRegalChair") || (collInfo.gameObject.name == "GreenRegalChair(Clone)"))
            {
                GUI_Manager_ref.objRegalChair_Scores[1]++;
            }
            else if ((collInfo.gameObject.name == "PinkRegalChair") || (collInfo.gameObject.name == "PinkRegalChair(Clone)"))
            {
                GUI_Manager_ref.objRegalChair_Scores[2]++;
            }
            else if ((collInfo.gameObject.name == "BlueRegalChair") || (collInfo.gameObject.name == "BlueRegalChair(Clone)"))
            {
                GUI_Manager_ref.objRegalChair_Scores[3]++;
            }

            GUI_Manager_ref.coins_available = GUI_Manager_ref.coins_available + 1;
            GUI_Manager_ref.coin_drop_at_exact_location = GUI_Manager_ref.coin_drop_at_exact_location + 1;
            if (GameObject.FindGameObjectsWithTag("gift").Length == 0)
            {
                local_gift_position = new Vector3(UnityEngine.Random.Range(-9.797926f, 10.368f), 20, UnityEngine.Random.Range(-16.83576f, 10.05223f));
                parent_GameObject = (GameObject)UnityEngine.Object.Instantiate(runtimeGiftsInstantiate[UnityEngine.Random.Range(0, 44)], local_gift_position,
                Quaternion.identity);
                StartCoroutine(sound_manager.Play_Respective_Sound(9));
                child_GameObject = (GameObject)UnityEngine.Object.Instantiate(prizes_effect, new Vector3(local_gift_position.x, 10, local_gift_position.z), Quaternion.identity);
                child_GameObject.transform.parent = parent_GameObject.transform;
            }
        }

        // Same pattern as layer 8, scoring objBagOfGold_Scores, and it also raises
        // bagOfGold_Bonus.
        if (collInfo.gameObject.layer == 12)
        {
            bagOfGold_Bonus = true;
            if (!GUI_Manager_ref.GameStart)
            {
                prizes_gameObject.active = true;

                StartCoroutine(sound_manager.Play_Respective_Sound(9));
                StartCoroutine(Prizes_Particle());
            }

            if ((collInfo.gameObject.name == "RedBagOfGold") || (collInfo.gameObject.name == "RedBagOfGold(Clone)"))
            {
                GUI_Manager_ref.objBagOfGold_Scores[0]++;
            }
            else if ((collInfo.gameObject.name == "GreenBagOfGold") || (collInfo.gameObject.name == "GreenBagOfGold(Clone)"))
            {
                GUI_Manager_ref.objBagOfGold_Scores[1]++;
            }
            else if ((collInfo.gameObject.name == "PinkBagOfGold") || (collInfo.gameObject.name == "PinkBagOfGold(Clone)"))
            {
                GUI_Manager_ref.objBagOfGold_Scores[2]++;
            }
            else if ((collInfo.gameObject.name == "BlueBagOfGold") || (collInfo.gameObject.name == "BlueBagOfGold(Clone)"))
            {
                GUI_Manager_ref.objBagOfGold_Scores[3]++;
            }

            GUI_Manager_ref.coins_available = GUI_Manager_ref.coins_available + 1;
            GUI_Manager_ref.coin_drop_at_exact_location = GUI_Manager_ref.coin_drop_at_exact_location + 1;
            if (GameObject.FindGameObjectsWithTag("gift").Length == 0)
            {
                local_gift_position = new Vector3(UnityEngine.Random.Range(-9.797926f, 10.368f), 20, UnityEngine.Random.Range(-16.83576f, 10.05223f));
                parent_GameObject = (GameObject)UnityEngine.Object.Instantiate(runtimeGiftsInstantiate[UnityEngine.Random.Range(0, 44)], local_gift_position,
                Quaternion.identity);
                StartCoroutine(sound_manager.Play_Respective_Sound(9));
                child_GameObject = (GameObject)UnityEngine.Object.Instantiate(prizes_effect, new Vector3(local_gift_position.x, 10, local_gift_position.z), Quaternion.identity);
                child_GameObject.transform.parent = parent_GameObject.transform;
            }
        }

        // Same pattern as layer 8, scoring objChalice_Scores.
        if (collInfo.gameObject.layer == 13)
        {
            if (!GUI_Manager_ref.GameStart)
            {
                prizes_gameObject.active = true;

                StartCoroutine(sound_manager.Play_Respective_Sound(9));
                StartCoroutine(Prizes_Particle());
            }

            if ((collInfo.gameObject.name == "RedChalice") || (collInfo.gameObject.name == "RedChalice(Clone)"))
            {
                GUI_Manager_ref.objChalice_Scores[0]++;
            }
            else if ((collInfo.gameObject.name == "GreenChalice") || (collInfo.gameObject.name == "GreenChalice(Clone)"))
            {
                GUI_Manager_ref.objChalice_Scores[1]++;
            }
            else if ((collInfo.gameObject.name == "PinkChalice") || (collInfo.gameObject.name == "PinkChalice(Clone)"))
            {
                GUI_Manager_ref.objChalice_Scores[2]++;
            }
            else if ((collInfo.gameObject.name == "BlueChalice") || (collInfo.gameObject.name == "BlueChalice(Clone)"))
            {
                GUI_Manager_ref.objChalice_Scores[3]++;
            }

            GUI_Manager_ref.coins_available = GUI_Manager_ref.coins_available + 1;
            GUI_Manager_ref.coin_drop_at_exact_location = GUI_Manager_ref.coin_drop_at_exact_location + 1;
            if (GameObject.FindGameObjectsWithTag("gift").Length == 0)
            {
                local_gift_position = new Vector3(UnityEngine.Random.Range(-9.797926f, 10.368f), 20, UnityEngine.Random.Range(-16.83576f, 10.05223f));
                parent_GameObject = (GameObject)UnityEngine.Object.Instantiate(runtimeGiftsInstantiate[UnityEngine.Random.Range(0, 44)], local_gift_position,
                Quaternion.identity);
                StartCoroutine(sound_manager.Play_Respective_Sound(9));
                child_GameObject = (GameObject)UnityEngine.Object.Instantiate(prizes_effect, new Vector3(local_gift_position.x, 10, local_gift_position.z), Quaternion.identity);
                child_GameObject.transform.parent = parent_GameObject.transform;
            }
        }

        // Same pattern as layer 8, scoring objDragon_Scores, and it also raises isDragonBonus.
        if (collInfo.gameObject.layer == 14)
        {
            isDragonBonus = true;
            if (!GUI_Manager_ref.GameStart)
            {
                prizes_gameObject.active = true;

                StartCoroutine(sound_manager.Play_Respective_Sound(9));
                StartCoroutine(Prizes_Particle());
            }

            if ((collInfo.gameObject.name == "RedDragon") || (collInfo.gameObject.name == "RedDragon(Clone)"))
            {
                GUI_Manager_ref.objDragon_Scores[0]++;
            }
            else if ((collInfo.gameObject.name == "GreenDragon") || (collInfo.gameObject.name == "GreenDragon(Clone)"))
            {
                GUI_Manager_ref.objDragon_Scores[1]++;
            }
            else if ((collInfo.gameObject.name == "PinkDragon") || (collInfo.gameObject.name == "PinkDragon(Clone)"))
            {
                GUI_Manager_ref.objDragon_Scores[2]++;
            }
            else if ((collInfo.gameObject.name == "BlueDragon") || (collInfo.gameObject.name == "BlueDragon(Clone)"))
            {
                GUI_Manager_ref.objDragon_Scores[3]++;
            }

            GUI_Manager_ref.coins_available = GUI_Manager_ref.coins_available + 1;
            GUI_Manager_ref.coin_drop_at_exact_location = GUI_Manager_ref.coin_drop_at_exact_location + 1;
            if (GameObject.FindGameObjectsWithTag("gift").Length == 0)
            {
                local_gift_position = new Vector3(UnityEngine.Random.Range(-9.797926f, 10.368f), 20, UnityEngine.Random.Range(-16.83576f, 10.05223f));
                parent_GameObject = (GameObject)UnityEngine.Object.Instantiate(runtimeGiftsInstantiate[UnityEngine.Random.Range(0, 44)], local_gift_position,
                Quaternion.identity);
                StartCoroutine(sound_manager.Play_Respective_Sound(9));
                child_GameObject = (GameObject)UnityEngine.Object.Instantiate(prizes_effect, new Vector3(local_gift_position.x, 10, local_gift_position.z), Quaternion.identity);
                child_GameObject.transform.parent = parent_GameObject.transform;
            }
        }

        // Same pattern as layer 8, scoring objHuntingHorn_Scores.
        if (collInfo.gameObject.layer == 15)
        {
            if (!GUI_Manager_ref.GameStart)
            {
                prizes_gameObject.active = true;

                StartCoroutine(sound_manager.Play_Respective_Sound(9));
                StartCoroutine(Prizes_Particle());
            }

            if ((collInfo.gameObject.name == "RedHuntingHorn") || (collInfo.gameObject.name == "RedHuntingHorn(Clone)"))
            {
                GUI_Manager_ref.objHuntingHorn_Scores[0]++;
            }
            else if ((collInfo.gameObject.name == "GreenHuntingHorn") || (collInfo.gameObject.name == "GreenHuntingHorn(Clone)"))
            {
                GUI_Manager_ref.objHuntingHorn_Scores[1]++;
            }
            else if ((collInfo.gameObject.name == "PinkHuntingHorn") || (collInfo.gameObject.name == "PinkHuntingHorn(Clone)"))
            {
                GUI_Manager_ref.objHuntingHorn_Scores[2]++;
            }
            else if ((collInfo.gameObject.name == "BlueHuntingHorn") || (collInfo.gameObject.name == "BlueHuntingHorn(Clone)"))
            {
                GUI_Manager_ref.objHuntingHorn_Scores[3]++;
            }

            GUI_Manager_ref.coins_available = GUI_Manager_ref.coins_available + 1;
            GUI_Manager_ref.coin_drop_at_exact_location = GUI_Manager_ref.coin_drop_at_exact_location + 1;
            if (GameObject.FindGameObjectsWithTag("gift").Length == 0)
            {
                local_gift_position = new Vector3(UnityEngine.Random.Range(-9.797926f, 10.368f), 20, UnityEngine.Random.Range(-16.83576f, 10.05223f));
                parent_GameObject = (GameObject)UnityEngine.Object.Instantiate(runtimeGiftsInstantiate[UnityEngine.Random.Range(0, 44)], local_gift_position,
                Quaternion.identity);
                StartCoroutine(sound_manager.Play_Respective_Sound(9));
                child_GameObject = (GameObject)UnityEngine.Object.Instantiate(prizes_effect, new Vector3(local_gift_position.x, 10, local_gift_position.z), Quaternion.identity);
                child_GameObject.transform.parent = parent_GameObject.transform;
            }
        }

        // Same pattern as layer 8, scoring objSword_Scores.
        if (collInfo.gameObject.layer == 16)
        {
            if (!GUI_Manager_ref.GameStart)
            {
                prizes_gameObject.active = true;

                StartCoroutine(sound_manager.Play_Respective_Sound(9));
                StartCoroutine(Prizes_Particle());
            }

            if ((collInfo.gameObject.name == "RedSword") || (collInfo.gameObject.name == "RedSword(Clone)"))
            {
                GUI_Manager_ref.objSword_Scores[0]++;
            }
            else if ((collInfo.gameObject.name == "GreenSword") || (collInfo.gameObject.name == "GreenSword(Clone)"))
            {
                GUI_Manager_ref.objSword_Scores[1]++;
            }
            else if ((collInfo.gameObject.name == "PinkSword") || (collInfo.gameObject.name == "PinkSword(Clone)"))
            {
                GUI_Manager_ref.objSword_Scores[2]++;
            }
            else if ((collInfo.gameObject.name == "BlueSword") || (collInfo.gameObject.name == "BlueSword(Clone)"))
            {
                GUI_Manager_ref.objSword_Scores[3]++;
            }

            GUI_Manager_ref.coins_available = GUI_Manager_ref.coins_available + 1;
            GUI_Manager_ref.coin_drop_at_exact_location = GUI_Manager_ref.coin_drop_at_exact_location + 1;
            if (GameObject.FindGameObjectsWithTag("gift").Length == 0)
            {
                local_gift_position = new Vector3(UnityEngine.Random.Range(-9.797926f, 10.368f), 20, UnityEngine.Random.Range(-16.83576f, 10.05223f));
                parent_GameObject = (GameObject)UnityEngine.Object.Instantiate(runtimeGiftsInstantiate[UnityEngine.Random.Range(0, 44)], local_gift_position,
                Quaternion.identity);
                StartCoroutine(sound_manager.Play_Respective_Sound(9));
                child_GameObject = (GameObject)UnityEngine.Object.Instantiate(prizes_effect, new Vector3(local_gift_position.x, 10, local_gift_position.z), Quaternion.identity);
                child_GameObject.transform.parent = parent_GameObject.transform;
            }
        }

        // Same pattern as layer 8, scoring objHelmet_Scores.
        if (collInfo.gameObject.layer == 17)
        {
            if (!GUI_Manager_ref.GameStart)
            {
                prizes_gameObject.active = true;

                StartCoroutine(sound_manager.Play_Respective_Sound(9));
                StartCoroutine(Prizes_Particle());
            }

            if ((collInfo.gameObject.name == "RedHelmet") || (collInfo.gameObject.name == "RedHelmet(Clone)"))
            {
                GUI_Manager_ref.objHelmet_Scores[0]++;
            }
            else if ((collInfo.gameObject.name == "GreenHelmet") || (collInfo.gameObject.name == "GreenHelmet(Clone)"))
            {
                GUI_Manager_ref.objHelmet_Scores[1]++;
            }
            else if ((collInfo.gameObject.name == "PinkHelmet") || (collInfo.gameObject.name == "PinkHelmet(Clone)"))
            {
                GUI_Manager_ref.objHelmet_Scores[2]++;
            }
            else if ((collInfo.gameObject.name == "BlueHelmet") || (collInfo.gameObject.name == "BlueHelmet(Clone)"))
            {
                GUI_Manager_ref.objHelmet_Scores[3]++;
            }

            GUI_Manager_ref.coins_available = GUI_Manager_ref.coins_available + 1;
            GUI_Manager_ref.coin_drop_at_exact_location = GUI_Manager_ref.coin_drop_at_exact_location + 1;
            if (GameObject.FindGameObjectsWithTag("gift").Length == 0)
            {
                local_gift_position = new Vector3(UnityEngine.Random.Range(-9.797926f, 10.368f), 20, UnityEngine.Random.Range(-16.83576f, 10.05223f));
                parent_GameObject = (GameObject)UnityEngine.Object.Instantiate(runtimeGiftsInstantiate[UnityEngine.Random.Range(0, 44)], local_gift_position,
                Quaternion.identity);
                StartCoroutine(sound_manager.Play_Respective_Sound(9));
                child_GameObject = (GameObject)UnityEngine.Object.Instantiate(prizes_effect, new Vector3(local_gift_position.x, 10, local_gift_position.z), Quaternion.identity);
                child_GameObject.transform.parent = parent_GameObject.transform;
            }
        }

        // Same pattern as layer 8, scoring objRing_Scores.
        if (collInfo.gameObject.layer == 18)
        {
            if (!GUI_Manager_ref.GameStart)
            {
                prizes_gameObject.active = true;

                StartCoroutine(sound_manager.Play_Respective_Sound(9));
                StartCoroutine(Prizes_Particle());
            }

            if ((collInfo.gameObject.name == "RedRing") || (collInfo.gameObject.name == "RedRing(Clone)"))
            {
                GUI_Manager_ref.objRing_Scores[0]++;
            }
            else if ((collInfo.gameObject.name == "GreenRing") || (collInfo.gameObject.name == "GreenRing(Clone)"))
            {
                GUI_Manager_ref.objRing_Scores[1]++;
            }
            else if ((collInfo.gameObject.name == "PinkRing") || (collInfo.gameObject.name == "PinkRing(Clone)"))
            {
                GUI_Manager_ref.objRing_Scores[2]++;
            }
            else if ((collInfo.gameObject.name == "BlueRing") || (collInfo.gameObject.name == "BlueRing(Clone)"))
            {
                GUI_Manager_ref.objRing_Scores[3]++;
            }

            GUI_Manager_ref.coins_available = GUI_Manager_ref.coins_available + 1;
            GUI_Manager_ref.coin_drop_at_exact_location = GUI_Manager_ref.coin_drop_at_exact_location + 1;
            if (GameObject.FindGameObjectsWithTag("gift").Length == 0)
            {
                local_gift_position = new Vector3(UnityEngine.Random.Range(-9.797926f, 10.368f), 20, UnityEngine.Random.Range(-16.83576f, 10.05223f));
                parent_GameObject = (GameObject)UnityEngine.Object.Instantiate(runtimeGiftsInstantiate[UnityEngine.Random.Range(0, 44)], local_gift_position,
                Quaternion.identity);
                StartCoroutine(sound_manager.Play_Respective_Sound(9));
                child_GameObject = (GameObject)UnityEngine.Object.Instantiate(prizes_effect, new Vector3(local_gift_position.x, 10, local_gift_position.z), Quaternion.identity);
                child_GameObject.transform.parent = parent_GameObject.transform;
            }
        }
    }

    /// <summary>
    /// Picks the popup texture and sound from the tally: 1 uses the single-coin texture, 2 double,
    /// 3 triple, and 4 or more the attack texture. Every matching call records the tally in
    /// numberOfCoinsDropped. Only the first coin of a run (tally 1) starts Timer, so each run gets
    /// one reward roll. A tally of 0 or below changes nothing.
    /// </summary>
    public virtual void MessagePopup(int count_coin)
    {
        if (count_coin == 1)
        {
            coin_popup.GetComponent<GUITexture>().texture = coin_texture;
            // The texture is swapped even while GameStart is true. Only showing the popup and
            // playing its sound depend on GameStart being false.
            if (!GUI_Manager_ref.GameStart)
            {
                coin_popup.active = true;
                StartCoroutine(sound_manager.Play_Respective_Sound(4));
            }

            // Timer is started only for tally 1. Starting it at other tallies would fire several
            // reward rolls for one run.
            numberOfCoinsDropped = count_coin;
            StartCoroutine(Timer());
        }
        else if (count_coin == 2)
        {
            coin_popup.GetComponent<GUITexture>().texture = double_coin_texture;
            if (!GUI_Manager_ref.GameStart)
            {
                coin_popup.active = true;
                StartCoroutine(sound_manager.Play_Respective_Sound(5));
            }

            numberOfCoinsDropped = count_coin;
        }
        else if (count_coin == 3)
        {
            coin_popup.GetComponent<GUITexture>().texture = tripple_coin_texture;
            if (!GUI_Manager_ref.GameStart)
            {
                coin_popup.active = true;
                StartCoroutine(sound_manager.Play_Respective_Sound(6));
            }

            numberOfCoinsDropped = count_coin;
        }
        else if (count_coin >= 4)
        {
            // Tallies of 4, 5 and 6 all land in this branch, since it is tested first.
            coin_popup.GetComponent<GUITexture>().texture = coin_attack_texture;
            if (!GUI_Manager_ref.GameStart)
            {
                coin_popup.active = true;
                StartCoroutine(sound_manager.Play_Respective_Sound(7));
            }

            numberOfCoinsDropped = count_coin;
        }
        else if (count_coin >= 5)
        {
            coin_popup.GetComponent<GUITexture>().texture = coin_attack_texture;
            if (!GUI_Manager_ref.GameStart)
            {
                coin_popup.active = true;
                StartCoroutine(sound_manager.Play_Respective_Sound(7));
            }

            numberOfCoinsDropped = count_coin;
        }
        else if (count_coin >= 6)
        {
            coin_popup.GetComponent<GUITexture>().texture = coin_attack_texture;
            if (!GUI_Manager_ref.GameStart)
            {
                coin_popup.active = true;
                StartCoroutine(sound_manager.Play_Respective_Sound(7));
            }

            numberOfCoinsDropped = count_coin;
        }
    }

    /// <summary>
    /// Waits 3 seconds after a run's first coin, then starts the reward roll and clears the tally.
    /// InstantiateFunctionality reads numberOfCoinsDropped, not the tally, so the reset on the next
    /// line does not change which branch runs. For example, coins at 0.0, 1.2 and 2.5 seconds give
    /// a tally of 3, so the three-coin branch runs at 3.0 seconds.
    /// </summary>
    public virtual IEnumerator Timer()
    {
        yield return new WaitForSeconds(3);
        StartCoroutine(InstantiateFunctionality());
        count_coin_collided = 0;
    }

    /// <summary>
    /// Rolls rewards for the finished run. A reward is either a random gift in the shared drop
    /// area, or GoldCoin_Main replaced by a random special coin at its position with sound and
    /// sparkle. Larger runs get more, likelier rolls, while one-coin runs roll nothing without a
    /// prior BonusCoin. GoldCoin_Main is looked up once, and a destroyed Unity object tests false,
    /// so at most one swap happens per call even in branches that roll twice.
    /// </summary>
    public virtual IEnumerator InstantiateFunctionality()
    {
        // GameObject.Find returns null when no active object has this name. Every later if
        // (GoldCoin_Main) check then fails and no swap happens.
        GoldCoin_Main = GameObject.Find("Gold_Coin_FinalNew(Clone)");
        if (numberOfCoinsDropped == 1)
        {
            // Single coin: nothing happens unless a BonusCoin was scored. Then two rolls run 0.5
            // seconds apart, the first winning on 4 or 8 and the second on 6 or 1, each a
            // two-in-ten chance.
            if (IsSilverCoinCollided)
            {
                lessNumberOfChances = UnityEngine.Random.Range(0, 10);
                if ((lessNumberOfChances == 4) || (lessNumberOfChances == 8))
                {
                    if (GoldCoin_Main)
                    {
                        specialCoinRunTimeGameObject = GoldCoin_Main;
                        specialCoinRunTimeTransform = specialCoinRunTimeGameObject.transform.position;
                        // A swap is skipped while any of these four special coin clones is already
                        // in the scene, so a second special coin is not added beside it.
                        if (!GameObject.Find("BonusCoin(Clone)") && !GameObject.Find("BonusXp15(Clone)") && !GameObject.Find("BonusXp30(Clone)") && !GameObject.Find("GiantCoin(Clone)"))
                        {
                            UnityEngine.Object.Destroy(specialCoinRunTimeGameObject);
                            UnityEngine.Object.Instantiate(runtimeSpecalCoins[UnityEngine.Random.Range(0, 7)], specialCoinRunTimeTransform, Quaternion.identity);
                            StartCoroutine(sound_manager.Play_Respective_Sound(15));
                            UnityEngine.Object.Instantiate(prizes_effect, specialCoinRunTimeTransform, Quaternion.identity);
                        }
                    }
                }

                // The wait lets the first roll's destroy take effect, so if that roll swapped the
                // coin, the second roll's check sees it as gone.
                yield return new WaitForSeconds(0.5f);

                lessNumberOfChances = UnityEngine.Random.Range(0, 10);
                if ((lessNumberOfChances == 6) || (lessNumberOfChances == 1))
                {
                    if (GoldCoin_Main)
                    {
                        specialCoinRunTimeGameObject = GoldCoin_Main;
                        specialCoinRunTimeTransform = specialCoinRunTimeGameObject.transform.position;
                        if (!GameObject.Find("BonusCoin(Clone)") && !GameObject.Find("BonusXp15(Clone)") && !GameObject.Find("BonusXp30(Clone)") && !GameObject.Find("GiantCoin(Clone)"))
                        {
                            UnityEngine.Object.Destroy(specialCoinRunTimeGameObject);
                            UnityEngine.Object.Instantiate(runtimeSpecalCoins[UnityEngine.Random.Range(0, 7)], specialCoinRunTimeTransform, Quaternion.identity);
                            StartCoroutine(sound_manager.Play_Respective_Sound(15));
                            UnityEngine.Object.Instantiate(prizes_effect, specialCoinRunTimeTransform, Quaternion.identity);
                        }
                    }
                }

                // Cleared only inside this branch, so one BonusCoin boosts one run.
                IsSilverCoinCollided = false;
            }
        }
        else if (numberOfCoinsDropped == 2)
        {
            // Two coins with the bonus flag: rolls of 7, 5 or 4 (three in ten) drop a gift if none
            // exists and swap the coin. Without the flag: 5 or 8 (two in ten) may drop a gift, and
            // no swap is rolled.
            if (IsSilverCoinCollided)
            {
                lessNumberOfChances = UnityEngine.Random.Range(0, 10);
                if ((lessNumberOfChances == 7) || ((lessNumberOfChances == 5) || (lessNumberOfChances == 4)))
                {
                    if (GameObject.FindGameObjectsWithTag("gift").Length == 0)
                    {
                        local_gift_position = new Vector3(UnityEngine.Random.Range(-9.797926f, 10.368f), 20, UnityEngine.Random.Range(-16.83576f, 10.05223f));
                        parent_GameObject = (GameObject)UnityEngine.Object.Instantiate(runtimeGiftsInstantiate[UnityEngine.Random.Range(0, 44)], local_gift_position,
                        Quaternion.identity);
                        StartCoroutine(sound_manager.Play_Respective_Sound(9));
                        child_GameObject = (GameObject)UnityEngine.Object.Instantiate(prizes_effect, new Vector3(local_gift_position.x, 10, local_gift_position.z),
                        Quaternion.identity);
                        child_GameObject.transform.parent = parent_GameObject.transform;
                    }

                    if (GoldCoin_Main)
                    {
                        specialCoinRunTimeGameObject = GoldCoin_Main;
                        specialCoinRunTimeTransform = specialCoinRunTimeGameObject.transform.position;
                        if (!GameObject.Find("BonusCoin(Clone)") && !GameObject.Find("BonusXp15(Clone)") && !GameObject.Find("BonusXp30(Clone)") && !GameObject.Find("GiantCoin(Clone)"))
                        {
                            UnityEngine.Object.Destroy(specialCoinRunTimeGameObject);
                            UnityEngine.Object.Instantiate(runtimeSpecalCoins[UnityEngine.Random.Range(0, 7)], specialCoinRunTimeTransform, Quaternion.identity);
                            StartCoroutine(sound_manager.Play_Respective_Sound(15));
                            UnityEngine.Object.Instantiate(prizes_effect, specialCoinRunTimeTransform, Quaternion.identity);
                        }
                    }
                }

                IsSilverCoinCollided = false;
            }
            else
            {
                lessNumberOfChances = UnityEngine.Random.Range(0, 10);
                if ((lessNumberOfChances == 5) || (lessNumberOfChances == 8))
                {
                    if (GameObject.FindGameObjectsWithTag("gift").Length == 0)
                    {
                        local_gift_position = new Vector3(UnityEngine.Random.Range(-9.797926f, 10.368f), 20, UnityEngine.Random.Range(-16.83576f, 10.05223f));
                        parent_GameObject = (GameObject)UnityEngine.Object.Instantiate(runtimeGiftsInstantiate[UnityEngine.Random.Range(0, 44)], local_gift_position,
                        Quaternion.identity);
                        StartCoroutine(sound_manager.Play_Respective_Sound(9));
                        child_GameObject = (GameObject)UnityEngine.Object.Instantiate(prizes_effect, new Vector3(local_gift_position.x, 10, local_gift_position.z),
                        Quaternion.identity);
                        child_GameObject.transform.parent = parent_GameObject.transform;
                    }
                }
            }
        }
        else if (numberOfCoinsDropped == 3)
        {
            // Three coins with the bonus flag: one roll decides both rewards. 3 or 7 drop a gift
            // if none exists, and 1, 4, 5 or 7 swap the coin, so a roll of 7 gives both.
            if (IsSilverCoinCollided)
            {
                IsSilverCoinCollided = false;

                lessNumberOfChances = UnityEngine.Random.Range(0, 10);
                if ((lessNumberOfChances == 3) || (lessNumberOfChances == 7))
                {
                    if (GameObject.FindGameObjectsWithTag("gift").Length == 0)
                    {
                        local_gift_position = new Vector3(UnityEngine.Random.Range(-9.797926f, 10.368f), 20, UnityEngine.Random.Range(-16.83576f, 10.05223f));
                        parent_GameObject = (GameObject)UnityEngine.Object.Instantiate(runtimeGiftsInstantiate[UnityEngine.Random.Range(0, 44)], local_gift_position,
                        Quaternion.identity);
                        StartCoroutine(sound_manager.Play_Respective_Sound(9));
                        child_GameObject = (GameObject)UnityEngine.Object.Instantiate(prizes_effect, new Vector3(local_gift_position.x, 10, local_gift_position.z),
                        Quaternion.identity);
                        child_GameObject.transform.parent = parent_GameObject.transform;
                    }
                }

                if ((lessNumberOfChances == 1) || ((lessNumberOfChances == 5) || ((lessNumberOfChances == 7) || (lessNumberOfChances == 4))))
                {
                    if (GoldCoin_Main)
                    {
                        specialCoinRunTimeGameObject = GoldCoin_Main;
                        specialCoinRunTimeTransform = specialCoinRunTimeGameObject.transform.position;
                        if (!GameObject.Find("BonusCoin(Clone)") && !GameObject.Find("BonusXp15(Clone)") && !GameObject.Find("BonusXp30(Clone)") && !GameObject.Find("GiantCoin(Clone)"))
                        {
                            UnityEngine.Object.Destroy(specialCoinRunTimeGameObject);
                            UnityEngine.Object.Instantiate(runtimeSpecalCoins[UnityEngine.Random.Range(0, 7)], specialCoinRunTimeTransform, Quaternion.identity);
                            StartCoroutine(sound_manager.Play_Respective_Sound(15));
                            UnityEngine.Object.Instantiate(prizes_effect, specialCoinRunTimeTransform, Quaternion.identity);
                        }
                    }
                }
            }
            else
            {
                // Three coins without the flag: a roll of 4 drops a gift without checking for an
                // existing one and also swaps the coin; 1, 5 and 7 only swap.
                lessNumberOfChances = UnityEngine.Random.Range(0, 10);
                if (lessNumberOfChances == 4)
                {
                    local_gift_position = new Vector3(UnityEngine.Random.Range(-9.797926f, 10.368f), 20, UnityEngine.Random.Range(-16.83576f, 10.05223f));
                    parent_GameObject = (GameObject)UnityEngine.Object.Instantiate(runtimeGiftsInstantiate[UnityEngine.Random.Range(0, 44)], local_gift_position,
                    Quaternion.identity);
                    StartCoroutine(sound_manager.Play_Respective_Sound(9));
                    child_GameObject = (GameObject)UnityEngine.Object.Instantiate(prizes_effect, new Vector3(local_gift_position.x, 10, local_gift_position.z),
                    Quaternion.identity);
                    child_GameObject.transform.parent = parent_GameObject.transform;
                }

                if ((lessNumberOfChances == 1) || ((lessNumberOfChances == 5) || ((lessNumberOfChances == 7) || (lessNumberOfChances == 4))))
                {
                    if (GoldCoin_Main)
                    {
                        specialCoinRunTimeGameObject = GoldCoin_Main;
                        specialCoinRunTimeTransform = specialCoinRunTimeGameObject.transform.position;
                        if (!GameObject.Find("BonusCoin(Clone)") && !GameObject.Find("BonusXp15(Clone)") && !GameObject.Find("BonusXp30(Clone)") && !GameObject.Find("GiantCoin(Clone)"))
                        {
                            UnityEngine.Object.Destroy(specialCoinRunTimeGameObject);
                            UnityEngine.Object.Instantiate(runtimeSpecalCoins[UnityEngine.Random.Range(0, 7)], specialCoinRunTimeTransform, Quaternion.identity);
                            StartCoroutine(sound_manager.Play_Respective_Sound(15));
                            UnityEngine.Object.Instantiate(prizes_effect, specialCoinRunTimeTransform, Quaternion.identity);
                        }
                    }
                }
            }
        }
        else if (numberOfCoinsDropped == 4)
        {
            // Four coins: the roll is drawn once and reused after the wait. 8 drops a gift if none
            // exists. 2, 4, 7 or 9 swap if none of seven special clones is present. After 0.5
            // seconds, 1, 5, 7 or 8 swap without that check. A 7 qualifies for both swaps, but the
            // second finds the coin already destroyed.
            lessNumberOfChances = UnityEngine.Random.Range(0, 10);
            if ((lessNumberOfChances == 8) && (GameObject.FindGameObjectsWithTag("gift").Length == 0))
            {
                local_gift_position = new Vector3(UnityEngine.Random.Range(-9.797926f, 10.368f), 20, UnityEngine.Random.Range(-16.83576f, 10.05223f));
                parent_GameObject = (GameObject)UnityEngine.Object.Instantiate(runtimeGiftsInstantiate[UnityEngine.Random.Range(0, 44)], local_gift_position,
                Quaternion.identity);
                StartCoroutine(sound_manager.Play_Respective_Sound(9));
                child_GameObject = (GameObject)UnityEngine.Object.Instantiate(prizes_effect, new Vector3(local_gift_position.x, 10, local_gift_position.z),
                Quaternion.identity);
                child_GameObject.transform.parent = parent_GameObject.transform;
            }

            if ((lessNumberOfChances == 2) || ((lessNumberOfChances == 4) || ((lessNumberOfChances == 7) || (lessNumberOfChances == 9))))
            {
                if (GoldCoin_Main)
                {
                    specialCoinRunTimeGameObject = GoldCoin_Main;
                    specialCoinRunTimeTransform = specialCoinRunTimeGameObject.transform.position;
                    // This first pass also waits for CoinGift, CoinShower and CoinWalls clones to
                    // be absent, so it checks seven names instead of four.
                    if (!GameObject.Find("BonusCoin(Clone)") && !GameObject.Find("BonusXp15(Clone)") && !GameObject.Find("BonusXp30(Clone)") && !GameObject.Find("CoinGift(Clone)") &&
                    !GameObject.Find("CoinShower(Clone)") && !GameObject.Find("CoinWalls(Clone)") && !GameObject.Find("GiantCoin(Clone)"))
                    {
                        UnityEngine.Object.Destroy(specialCoinRunTimeGameObject);
                        UnityEngine.Object.Instantiate(runtimeSpecalCoins[UnityEngine.Random.Range(0, 7)], specialCoinRunTimeTransform, Quaternion.identity);
                        StartCoroutine(sound_manager.Play_Respective_Sound(15));
                        UnityEngine.Object.Instantiate(prizes_effect, specialCoinRunTimeTransform, Quaternion.identity);
                    }
                }
            }

            yield return new WaitForSeconds(0.5f);

            if ((lessNumberOfChances == 5) || ((lessNumberOfChances == 7) || ((lessNumberOfChances == 8) || (lessNumberOfChances == 1))))
            {
                if (GoldCoin_Main)
                {
                    specialCoinRunTimeGameObject = GoldCoin_Main;
                    specialCoinRunTimeTransform = specialCoinRunTimeGameObject.transform.position;
                    // This later swap does not check for existing special coin clones; it needs
                    // only GoldCoin_Main to still exist.
                    UnityEngine.Object.Destroy(specialCoinRunTimeGameObject);
                    UnityEngine.Object.Instantiate(runtimeSpecalCoins[UnityEngine.Random.Range(0, 7)], specialCoinRunTimeTransform, Quaternion.identity);
                    StartCoroutine(sound_manager.Play_Respective_Sound(15));
                    UnityEngine.Object.Instantiate(prizes_effect, specialCoinRunTimeTransform, Quaternion.identity);
                }
            }
        }
        else if (numberOfCoinsDropped == 5)
        {
            // Five coins: the first pass matches the four-coin branch. A fresh roll is drawn after
            // the wait, so the second swap chance (1, 5, 7 or 8) is independent of the first roll.
            lessNumberOfChances = UnityEngine.Random.Range(0, 10);
            if (((lessNumberOfChances == 8) && (GameObject.FindGameObjectsWithTag("gift").Length == 0)))
            {
                local_gift_position = new Vector3(UnityEngine.Random.Range(-9.797926f, 10.368f), 20, UnityEngine.Random.Range(-16.83576f, 10.05223f));
                parent_GameObject = (GameObject)UnityEngine.Object.Instantiate(runtimeGiftsInstantiate[UnityEngine.Random.Range(0, 44)], local_gift_position,
                Quaternion.identity);
                StartCoroutine(sound_manager.Play_Respective_Sound(9));
                child_GameObject = (GameObject)UnityEngine.Object.Instantiate(prizes_effect, new Vector3(local_gift_position.x, 10, local_gift_position.z),
                Quaternion.identity);
                child_GameObject.transform.parent = parent_GameObject.transform;
            }

            if ((lessNumberOfChances == 2) || ((lessNumberOfChances == 4) || ((lessNumberOfChances == 7) || (lessNumberOfChances == 9))))
            {
                if (GoldCoin_Main)
                {
                    specialCoinRunTimeGameObject = GoldCoin_Main;
                    specialCoinRunTimeTransform = specialCoinRunTimeGameObject.transform.position;
                    if (!GameObject.Find("BonusCoin(Clone)") && !GameObject.Find("BonusXp15(Clone)") && !GameObject.Find("BonusXp30(Clone)") && !GameObject.Find("CoinGift(Clone)") &&
                    !GameObject.Find("CoinShower(Clone)") && !GameObject.Find("CoinWalls(Clone)") && !GameObject.Find("GiantCoin(Clone)"))
                    {
                        UnityEngine.Object.Destroy(specialCoinRunTimeGameObject);
                        UnityEngine.Object.Instantiate(runtimeSpecalCoins[UnityEngine.Random.Range(0, 7)], specialCoinRunTimeTransform, Quaternion.identity);
                        StartCoroutine(sound_manager.Play_Respective_Sound(15));
                        UnityEngine.Object.Instantiate(prizes_effect, specialCoinRunTimeTransform, Quaternion.identity);
                    }
                }
            }

            yield return new WaitForSeconds(0.5f);

            lessNumberOfChances = UnityEngine.Random.Range(0, 10);
            if ((lessNumberOfChances == 5) || ((lessNumberOfChances == 7) || ((lessNumberOfChances == 8) || (lessNumberOfChances == 1))))
            {
                if (GoldCoin_Main)
                {
                    specialCoinRunTimeGameObject = GoldCoin_Main;
                    specialCoinRunTimeTransform = specialCoinRunTimeGameObject.transform.position;
                    UnityEngine.Object.Destroy(specialCoinRunTimeGameObject);
                    UnityEngine.Object.Instantiate(runtimeSpecalCoins[UnityEngine.Random.Range(0, 7)], specialCoinRunTimeTransform, Quaternion.identity);
                    StartCoroutine(sound_manager.Play_Respective_Sound(15));
                    UnityEngine.Object.Instantiate(prizes_effect, specialCoinRunTimeTransform, Quaternion.identity);
                }
            }
        }
        else if (numberOfCoinsDropped == 6)
        {
            // Six coins: like the five-coin branch, except the second roll wins on 2, 5, 7 or 8.
            lessNumberOfChances = UnityEngine.Random.Range(0, 10);
            if (((lessNumberOfChances == 8) && (GameObject.FindGameObjectsWithTag("gift").Length == 0)))
            {
                local_gift_position = new Vector3(UnityEngine.Random.Range(-9.797926f, 10.368f), 20, UnityEngine.Random.Range(-16.83576f, 10.05223f));
                parent_GameObject = (GameObject)UnityEngine.Object.Instantiate(runtimeGiftsInstantiate[UnityEngine.Random.Range(0, 44)], local_gift_position,
                Quaternion.identity);
                StartCoroutine(sound_manager.Play_Respective_Sound(9));
                child_GameObject = (GameObject)UnityEngine.Object.Instantiate(prizes_effect, new Vector3(local_gift_position.x, 10, local_gift_position.z),
                Quaternion.identity);
                child_GameObject.transform.parent = parent_GameObject.transform;
            }

            if ((lessNumberOfChances == 2) || ((lessNumberOfChances == 4) || ((lessNumberOfChances == 7) || (lessNumberOfChances == 9))))
            {
                if (GoldCoin_Main)
                {
                    specialCoinRunTimeGameObject = GoldCoin_Main;
                    specialCoinRunTimeTransform = specialCoinRunTimeGameObject.transform.position;
                    if (!GameObject.Find("BonusCoin(Clone)") && !GameObject.Find("BonusXp15(Clone)") && !GameObject.Find("BonusXp30(Clone)") && !GameObject.Find("CoinGift(Clone)") &&
                    !GameObject.Find("CoinShower(Clone)") && !GameObject.Find("CoinWalls(Clone)") && !GameObject.Find("GiantCoin(Clone)"))
                    {
                        UnityEngine.Object.Destroy(specialCoinRunTimeGameObject);
                        UnityEngine.Object.Instantiate(runtimeSpecalCoins[UnityEngine.Random.Range(0, 7)], specialCoinRunTimeTransform, Quaternion.identity);
                        StartCoroutine(sound_manager.Play_Respective_Sound(15));
                        UnityEngine.Object.Instantiate(prizes_effect, specialCoinRunTimeTransform, Quaternion.identity);
                    }
                }
            }

            yield return new WaitForSeconds(0.5f);

            lessNumberOfChances = UnityEngine.Random.Range(0, 10);
            if ((lessNumberOfChances == 5) || ((lessNumberOfChances == 7) || ((lessNumberOfChances == 8) || (lessNumberOfChances == 2))))
            {
                if (GoldCoin_Main)
                {
                    specialCoinRunTimeGameObject = GoldCoin_Main;
                    specialCoinRunTimeTransform = specialCoinRunTimeGameObject.transform.position;
                    UnityEngine.Object.Destroy(specialCoinRunTimeGameObject);
                    UnityEngine.Object.Instantiate(runtimeSpecalCoins[UnityEngine.Random.Range(0, 7)], specialCoinRunTimeTransform, Quaternion.identity);
                    StartCoroutine(sound_manager.Play_Respective_Sound(15));
                    UnityEngine.Object.Instantiate(prizes_effect, specialCoinRunTimeTransform, Quaternion.identity);
                }
            }
        }
    }

    /// <summary>
    /// After 2.3 seconds, drops bigGoldCoin at height 20, tilted -75 degrees about x, with x
    /// between -9 and 10.368 and z between 5 and 10.05223. It then sets the y of global gravity to
    /// -500 for 0.2 seconds before setting it to -90. This affects every rigidbody in the scene,
    /// and the x and z of gravity are kept.
    /// </summary>
    public virtual IEnumerator Instantiate_Big_Coin()
    {
        yield return new WaitForSeconds(2.3f);
        UnityEngine.Object.Instantiate(bigGoldCoin, new Vector3(UnityEngine.Random.Range(-9, 10.368f), 20, UnityEngine.Random.Range(5, 10.05223f)), Quaternion.Euler(-75, 0,
        0));
        Physics.gravity = new Vector3(Physics.gravity.x, -500, Physics.gravity.z);
        yield return new WaitForSeconds(0.2f);
        Physics.gravity = new Vector3(Physics.gravity.x, -90, Physics.gravity.z);

        // iTween reads the shake amounts by key: 0.8 on x and 1 on z, over 1 second, applied to
        // model.
        Hashtable ht1 = new Hashtable();
        ht1.Add("z", 1f);
        ht1.Add("x", 0.8f);
        ht1.Add("time", 1f);
        iTween.ShakePosition(model, ht1);
        // Vibrates the device on handheld platforms.
        Handheld.Vibrate();
        // Each coin found gets a new velocity with y 0 and random x and z. Every object tagged
        // "Coin" must carry a Rigidbody for this assignment to work.
        GameObject[] coins = GameObject.FindGameObjectsWithTag("Coin");
        for (int index = 0, count = coins.Length;
            index < count;
            index = index + 1)
        {
            coins[index].GetComponent<Rigidbody>().velocity = new Vector3(UnityEngine.Random.Range(-5, 5), 0, UnityEngine.Random.Range(-5, -8));
        }
    }

    /// <summary>
    /// After 1.7 seconds, spawns four prize effects: three stacked at (14, 19, 0) and one at (14,
    /// 20, 0). Each layer handler starts this once per prize while GameStart is false, and several
    /// of these can run at the same time.
    /// </summary>
    public virtual IEnumerator Prizes_Particle()
    {
        yield return new WaitForSeconds(1.7f);
        UnityEngine.Object.Instantiate(prizes_effect, new Vector3(14, 19, 0), Quaternion.identity);
        UnityEngine.Object.Instantiate(prizes_effect, new Vector3(14, 19, 0), Quaternion.identity);
        UnityEngine.Object.Instantiate(prizes_effect, new Vector3(14, 19, 0), Quaternion.identity);
        UnityEngine.Object.Instantiate(prizes_effect, new Vector3(14, 20, 0), Quaternion.identity);
    }

    /// <summary>
    /// Plays sound 12 two seconds after the walls start and again eighteen seconds later, twenty
    /// seconds in total. Each CoinWalls hit starts its own copy, so these can overlap.
    /// </summary>
    public virtual IEnumerator Play_Walls_Sound()
    {
        yield return new WaitForSeconds(2);
        StartCoroutine(sound_manager.Play_Respective_Sound(12));
        yield return new WaitForSeconds(18);
        StartCoroutine(sound_manager.Play_Respective_Sound(12));
    }

    public virtual void Main()
    {
    }
}
