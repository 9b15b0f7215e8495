/*
 * Drives the whole on-screen interface of a coin game through Unity's immediate-mode GUI. Start
 * restores saved progress, coin balance, prize counts and scene coins from PlayerPrefs, and Update
 * handles touch scrolling for the prize list. OnGUI draws, and reacts to, the welcome screen, the
 * in-game HUD and four overlay panels on every GUI event. Which panel shows is held in boolean
 * flags that OnGUI tests in a fixed order, and the HUD appears only while the prizes, menu and
 * coin-shop flags are all false. Coins come back over time through Timer, and level progress
 * compares coin_drop_at_exact_location with level_clear_at. Other scripts are reached through
 * PlayerPrefs keys such as ShowAds, Request_coins_buy and Purchase_Successfull, and through the
 * game manager's notTouch flag.
 */
using System;
[Serializable]
public class GUIManager : UnityEngine.MonoBehaviour {
    /// <summary>
    /// i and s serve as loop counters in the level-up prize handling in OnGUI and in Start. Because
    /// they are fields, their values outlive a single call, but each loop that uses them sets them
    /// back to zero before it starts counting.
    /// </summary>
    private int i;
    private int j;
    private int s;
    /// <summary>
    /// Computed in Start from the saved balance plus any offline regeneration, clamped to
    /// regen_limit, and then copied into coins_available. Any value entered in the inspector is
    /// overwritten on every start.
    /// </summary>
    public  int initially_coins_available;
    /// <summary>
    /// The regeneration clock's period. Timer compares time_control with this value and adds one
    /// coin each time it is passed. Start forces it to 30 regardless of the serialized value.
    /// </summary>
    public  int total_time;
    /// <summary>
    /// The live coin balance shown in the HUD. In this class it is raised by Timer, by selling
    /// prize items, by acknowledged purchases, by the one-time like reward and by coins earned
    /// outside the game. Regeneration stops while it is at or above regen_limit.
    /// </summary>
    public  int coins_available;
    /// <summary>
    /// Running count of coins counted toward levelling up. It is compared with the cumulative
    /// target in level_clear_at and shown in the HUD as count/target. A level-up does not reset it,
    /// and prize 0 adds 15 to it directly.
    /// </summary>
    public  int coin_drop_at_exact_location;
    [NonSerialized]
    public static int game_level;
    [NonSerialized]
    public static int level_clear_at;
    [NonSerialized]
    public static int star_display;
    /// <summary>
    /// Per-row prize counts for the prize panel, four entries per row read at indices 0 to 3. Each
    /// array must have at least four elements, and at least as many as the array saved under its
    /// key, because Start copies the saved values by index.
    /// </summary>
    public  int[] objMiniCastle_Scores;
    public  int[] objPrincesCap_Scores;
    public  int[] objHorse_Scores;
    public  int[] objRegalChair_Scores;
    public  int[] objBagOfGold_Scores;
    public  int[] objChalice_Scores;
    public  int[] objDragon_Scores;
    public  int[] objHuntingHorn_Scores;
    public  int[] objSword_Scores;
    public  int[] objHelmet_Scores;
    public  int[] objRing_Scores;
    [NonSerialized]
    private static int Index;
    [NonSerialized]
    private static int Case_Called;
    /// <summary>
    /// Sale price of the currently armed item, set by the item tile that was tapped (5, 6 or 7
    /// depending on row and column) and passed to SellTheObject.
    /// </summary>
    private int coin_bonus;
    private int TextCalled;
    /// <summary>
    /// Rectangle of the last bonus tile tapped, in the prize list's scroll-content coordinates. It
    /// is drawn over again with bonusTexture[1] while a selection is shown.
    /// </summary>
    private UnityEngine.Rect rect;
    public  int counter;
    /// <summary>
    /// Coins regenerated while the game was closed, computed in Start from the saved quit time at
    /// one coin per nine minutes. It is zero when no quit time was saved.
    /// </summary>
    private int time_bonus_coin;
    /// <summary>
    /// Upper bound for time-based regeneration and for the offline bonus. It defaults to 40 on a
    /// first launch and is raised by one through the level-up prize at index 4.
    /// </summary>
    public  int regen_limit;
    /// <summary>
    /// The amount shown on the welcome screen as gained while away. It is the offline bonus limited
    /// to what the balance could still take before reaching regen_limit.
    /// </summary>
    public  int while_ofline_coin_gained;
    /// <summary>
    /// The difference between regen_limit and the saved balance, computed only when the saved
    /// balance is below the cap. It is used to limit the reported offline gain.
    /// </summary>
    public  int coins_needed;
    public  UnityEngine.GameObject purchasePanel;
    public  UnityEngine.GameObject coin;
    public  UnityEngine.GameObject[] runTimeSpecialCoins;
    public  UnityEngine.GameObject model;
    public  UnityEngine.GameObject gold_coin_prefab;
    public  UnityEngine.GameObject gaint_coin_prefab;
    public  UnityEngine.GameObject bonus_coin_prefab;
    public  UnityEngine.GameObject bonusxp15_coin_prefab;
    public  UnityEngine.GameObject bonusxp30_coin_prefab;
    public  UnityEngine.GameObject coin_gift_coin_prefab;
    public  UnityEngine.GameObject coin_shower_coin_prefab;
    public  UnityEngine.GameObject coin_walls_coin_prefab;
    public  UnityEngine.GameObject tapHere_ref;
    public  UnityEngine.GameObject GoldCoin;
    public  UnityEngine.GameObject[] gameobject_gift;
    public  UnityEngine.GameObject tapHere_Obj_1;
    public  UnityEngine.GameObject tapHere_Obj_2;
    public  UnityEngine.GameObject tapHere_Obj_3;
    public  UnityEngine.GameObject tapHere_Obj_4;
    public  UnityEngine.GameObject tapHere_Obj_5;
    public  UnityEngine.GameObject particle_effect_level_up;
    /// <summary>
    /// Screen width and height cached once in Start. Every rectangle in OnGUI is a fraction of
    /// these, so a change in resolution or orientation after Start is not reflected in the layout.
    /// </summary>
    private float sw;
    private float sh;
    /// <summary>
    /// Regeneration clock advanced by Timer at 0.35 per second and reset to 0 each time it passes
    /// total_time. The HUD countdown is total_time minus its whole part.
    /// </summary>
    public  float time_control;
    public  float time_control1;
    public  float volumebar;
    /// <summary>
    /// Shake charge. It is drawn as the meter's height in pixels and compared with the thresholds
    /// in OnGUI to choose between no shake, a light shake and a strong shake. A shake resets it to
    /// a small random value.
    /// </summary>
    public  float shake_power_meter_incrementer;
    /// <summary>
    /// Pixel width added to the level bar per counted coin. OnGUI sets it to
    /// size_of_level_container divided by the number of coins between the previous and the new
    /// level target.
    /// </summary>
    public  float level_meter_incrementer;
    /// <summary>
    /// Full pixel width of the level meter: sw/2.7 for a new game, or the saved value.
    /// </summary>
    public  float size_of_level_container;
    /// <summary>
    /// Coin gap between consecutive level targets once past level 10. It is seeded with 93 at level
    /// 10 and grows by 2 with each further level.
    /// </summary>
    public  float for_next_level;
    /// <summary>
    /// Current filled width of the level bar in pixels. It is emptied on level-up and can be partly
    /// filled straight away by the prize at index 0.
    /// </summary>
    public  float level_bucket;
    /// <summary>
    /// Seconds accumulator shared by the level-up popup (hidden after 4) and the offline notice
    /// (hidden after 2). Both add Time.deltaTime to it and both reset it to 0.
    /// </summary>
    public  float wait_for_seconds;
    /// <summary>
    /// Scroll offset of the prize list. OnGUI passes it to BeginScrollView, and Update changes its
    /// y value from touch drags and fling inertia.
    /// </summary>
    private UnityEngine.Vector2 scrollPosition;
    /// <summary>
    /// Panel flags. OnGUI draws the HUD only while the prizes, menu and coin-shop flags are all
    /// false, and each panel's back button clears its own flag.
    /// </summary>
    private bool prizesButton_Clicked;
    /// <summary>
    /// True while a prize item with a count above zero is selected. It enables the sell hit area,
    /// shortens the list and shows the description strip. It is cleared by a sale or by tapping a
    /// bonus tile.
    /// </summary>
    private bool canSellTheGift;
    private bool menuButton_Clicked;
    private bool coinShopButton_Clicked;
    /// <summary>
    /// Shows the offline notice at the bottom of the screen. It is set in Start when no network is
    /// reachable, or when a shop action needs the network, and cleared after the notice's two-unit
    /// wait.
    /// </summary>
    private bool checkInternet;
    private bool specialCoinButtonClicked;
    public  bool GameStart;
    public  bool tap_here_renderer;
    public  bool canMakePayments;
    /// <summary>
    /// True after a bonus tile has been tapped in the prize panel. It keeps the description strip
    /// and the overlay on that tile until the panel is closed.
    /// </summary>
    private bool bonusButtonClicked;
    /// <summary>
    /// True from a level-up until wait_for_seconds passes 4. Meanwhile level_up_GameObject stays
    /// active.
    /// </summary>
    public  bool level_up_popup;
    /// <summary>
    /// Enables the coin-shop buttons, including the shop's back button. It is cleared when a
    /// purchase is requested or a result is showing, and set again when a result is acknowledged.
    /// </summary>
    public  bool purchase_message;
    /// <summary>
    /// True between choosing a coin pack and the arrival of a result. While it is set, the
    /// connecting message is drawn.
    /// </summary>
    public  bool purchase_start;
    /// <summary>
    /// Set when the like button is used in this session. While it is true, the shop keeps the
    /// layout that includes the like button even though the like key now exists.
    /// </summary>
    public  bool isFacebook_button_pressed;
    /// <summary>
    /// Requests the one-time out-of-coin popup. This class only clears it, when the popup's close
    /// button is pressed.
    /// </summary>
    public  bool show_out_of_coin_popup;
    public  UnityEngine.GUIStyle small_font_style_prizes;
    public  UnityEngine.GUIStyle small_font_style;
    public  UnityEngine.GUIStyle font_style;
    public  UnityEngine.GUIStyle large_font_style;
    public  UnityEngine.GUIStyle myStyle;
    public  UnityEngine.GUIStyle new_font_style;
    public  UnityEngine.GUISkin mySkin;
    public  UnityEngine.Font small_font_type;
    public  UnityEngine.Font font_type;
    public  UnityEngine.Font large_font_type;
    public  UnityEngine.Font large_font_type_prizes;
    public  UnityEngine.Font small_font_type_prizes;
    public  UnityEngine.Font new_font;
    public  UnityEngine.Font new_font1;
    public  UnityEngine.Transform dozer_ref;
    public  Pusher pusher_dozer_ref;
    public  GameManager game_manager_ref;
    public  UnityEngine.Texture[] objMiniCastle_Tex;
    public  UnityEngine.Texture[] objPrincesCap_Tex;
    public  UnityEngine.Texture[] objHorse_Tex;
    public  UnityEngine.Texture[] objRegalChair_Tex;
    public  UnityEngine.Texture[] objBagOfGold_Tex;
    public  UnityEngine.Texture[] objChalice_Tex;
    public  UnityEngine.Texture[] objDragon_Tex;
    public  UnityEngine.Texture[] objHuntingHorn_Tex;
    public  UnityEngine.Texture[] objSword_Tex;
    public  UnityEngine.Texture[] objHelmet_Tex;
    public  UnityEngine.Texture[] objRing_Tex;
    public  UnityEngine.Texture[] bonusTexture;
    public  UnityEngine.Texture[] bonus_Text_texture;
    public  UnityEngine.Texture[] prizes_Text_Texture;
    public  UnityEngine.Texture2D out_of_coin;
    public  UnityEngine.Texture2D star_tex;
    public  UnityEngine.Texture2D empty_star_tex;
    public  UnityEngine.Texture2D prizes_texture;
    public  UnityEngine.Texture2D score_texture;
    public  UnityEngine.Texture2D coin_shop_texture;
    public  UnityEngine.Texture2D free_coin_texture;
    public  UnityEngine.Texture2D menu_texture;
    public  UnityEngine.Texture2D shake_texture;
    public  UnityEngine.Texture2D shake_bar_texture;
    public  UnityEngine.Texture2D shake_bar_meter_texture;
    public  UnityEngine.Texture2D Level_bar_texture;
    public  UnityEngine.Texture2D level_bar_meter_texture;
    public  UnityEngine.Texture2D level_indicator_texture;
    public  UnityEngine.Texture2D menu_bg_texture;
    public  UnityEngine.Texture2D menu_label_texture;
    public  UnityEngine.Texture2D volume_texture;
    public  UnityEngine.Texture2D enable_sound_texture;
    public  UnityEngine.Texture2D disable_sound_texture;
    public  UnityEngine.Texture2D volume_bar_texture;
    public  UnityEngine.Texture2D volume_thumb_texture;
    public  UnityEngine.Texture2D check_more_game_texture;
    public  UnityEngine.Texture2D more_games_button_texture;
    public  UnityEngine.Texture2D facebook_like_button;
    public  UnityEngine.Texture2D special_coins_button;
    public  UnityEngine.Texture2D back_button;
    public  UnityEngine.Texture2D get50_coin_texture;
    public  UnityEngine.Texture2D get300_coin_texture;
    public  UnityEngine.Texture2D get750_coin_texture;
    public  UnityEngine.Texture2D get2000_coin_texture;
    public  UnityEngine.Texture2D coin_shop_label;
    public  UnityEngine.Texture2D internet_msg_texture;
    public  UnityEngine.Texture2D connect_app_store_msg_texture;
    public  UnityEngine.Texture2D SpecialCoinBackground;
    public  UnityEngine.Texture2D WelcomeScreen_Texture;
    public  UnityEngine.Texture2D ContinueButton;
    public  UnityEngine.Texture2D sell_texture;
    /// <summary>
    /// The five possible level prizes. A prize is identified by its texture name, and its position
    /// in this array decides the effect applied on level-up.
    /// </summary>
    public  UnityEngine.Texture2D[] level_up_prize;
    /// <summary>
    /// The prize that the current level will award. It is restored by name in Start, drawn in the
    /// HUD and replaced at random after each level-up.
    /// </summary>
    public  UnityEngine.Texture2D level_clear_prize_texture;
    public  UnityEngine.Texture2D stroke_Line_Texture;
    public  UnityEngine.Texture2D conecting_app_store_texture;
    public  UnityEngine.Texture2D purchase_successfull_texture;
    public  UnityEngine.Texture2D purchase_canceled_texture;
    public  UnityEngine.Texture2D purchase_failed_texture;
    public  GameSaver gameSaver_ref;
    public  UnityEngine.Animation animation_of_walls;
    public  UnityEngine.GameObject level_up_GameObject;
    public  SoundManager sound_manager;
    private string[] productIdentifiers;
    private int countNumber;
    /// <summary>
    /// Index of a selected list entry, with -1 meaning none. Update sets it back to -1 on any touch
    /// that is not a release.
    /// </summary>
    private int selected;
    /// <summary>
    /// Fling speed in pixels per second, set when a fast drag ends and faded to zero by Update over
    /// inertiaDuration.
    /// </summary>
    private float scrollVelocity;
    /// <summary>
    /// Time.time when the last touch ended. It is the start of the fling fade.
    /// </summary>
    private float timeTouchPhaseEnded;
    /// <summary>
    /// Seconds over which a fling's speed decays to zero.
    /// </summary>
    private float inertiaDuration;
    public  int numRows;
    public  UnityEngine.Vector2 rowSize;
    public  UnityEngine.Vector2 windowMargin;
    public  UnityEngine.Vector2 listMargin;
    public  UnityEngine.PhysicMaterial coin_material;
    /// <summary>
    /// Used in Start to measure how long the game was closed: currentDate is now and oldDate is the
    /// saved quit time.
    /// </summary>
    public  System.DateTime currentDate;
    public  System.DateTime oldDate;
    /// <summary>
    /// For the public field set here, a value saved with the scene or prefab replaces this one when
    /// Unity deserializes the component. The private fields keep these values, because Unity does
    /// not serialize them.
    /// </summary>
    public GUIManager()
    {
        shake_power_meter_incrementer = 10;
        scrollPosition = UnityEngine.Vector2.zero;
        productIdentifiers = new string[]{"Get55Coins", "Get350Coins", "Get850Coins", "Get2200Coins"};
        countNumber = 5;
        // -1 stands for no selection; Update relies on it when deciding whether a touch release
        // may start a fling.
        selected = -1;
        // With inertiaDuration 1.1, a fling coasts for 1.1 seconds before its speed reaches zero.
        inertiaDuration = 1.1f;
    }
    /// <summary>
    /// Restores the session in this order: regeneration since the last quit, prize counts, coin
    /// balance, fonts, level state, level meter, the current prize, then the scene's coins and
    /// gifts. Most values are read from PlayerPrefs keys that are deleted right after reading. Each
    /// group falls back to new-game defaults when its marker key is missing. time_bonus_coin must
    /// exist before the balance is computed, and the scene's coins must be cleared before
    /// ReLoadSavedState recreates them.
    /// </summary>
    public virtual void Start()
    {
        // A saved tapHere_ref of 2, 3, 4 or 5 shows only the first of the five hint objects and
        // hides the other four. Any other value, including the 0 that GetInt returns for a missing
        // key, leaves those renderers as the scene set them.
        if (UnityEngine.PlayerPrefs.GetInt("tapHere_ref") == 2 || UnityEngine.PlayerPrefs.GetInt("tapHere_ref") == 3 || UnityEngine.PlayerPrefs.GetInt("tapHere_ref") == 4 || UnityEngine.PlayerPrefs.GetInt("tapHere_ref") == 5)
        {
            tapHere_Obj_1.GetComponent<UnityEngine.Renderer>().enabled = true;
            tapHere_Obj_2.GetComponent<UnityEngine.Renderer>().enabled = false;
            tapHere_Obj_3.GetComponent<UnityEngine.Renderer>().enabled = false;
            tapHere_Obj_4.GetComponent<UnityEngine.Renderer>().enabled = false;
            tapHere_Obj_5.GetComponent<UnityEngine.Renderer>().enabled = false;
        }
        // sysString must hold the decimal text of a DateTime.ToBinary value, since it is read back
        // with Convert.ToInt64 and FromBinary. Its presence means a quit time was saved, so the
        // time away can be converted into regenerated coins.
        if (UnityEngine.PlayerPrefs.HasKey("sysString"))
        {
            currentDate = System.DateTime.Now;
            // Convert.ToInt64 throws a FormatException if the stored text is not a plain integer,
            // and that would stop the rest of Start.
            oldDate = System.DateTime.FromBinary(System.Convert.ToInt64(UnityEngine.PlayerPrefs.GetString("sysString")));
            System.TimeSpan timeSpan = currentDate.Subtract(oldDate);
            string[] timeParts = timeSpan.ToString().Split(new char[]{':'});
            // Whole hours times 60, plus the minutes field of the span, divided by 9 and
            // truncated: one coin per nine minutes away. Example: 2 h 30 min gives (120 + 30) / 9
            // = 16.67, stored as 16. Seconds are ignored. For spans over a day, TimeSpan.ToString
            // gives d.hh:mm:ss, so timeParts[1] is still the minutes and TotalHours already
            // includes the days.
            time_bonus_coin = (int)(((int)timeSpan.TotalHours * 60 + UnityScript.Lang.UnityBuiltins.parseFloat(timeParts[1])) / 9);
            // Deleting the key means the offline bonus is counted once; a later start without a
            // new saved quit time gets none.
            UnityEngine.PlayerPrefs.DeleteKey("sysString");
        }
        purchase_message = true;
        // Screen size is read once here; OnGUI builds every rectangle from these two values.
        sw = UnityEngine.Screen.width;
        sh = UnityEngine.Screen.height;
        // These assignments replace any inspector values: the regeneration period is 30 clock
        // units and the menu volume slider starts at 10 out of 40.
        total_time = 30;
        volumebar = 10;
        // Prize counts are restored only when the objMiniCastle_Scores key exists. That key is
        // deleted last, after the other ten arrays have been read, so it marks the whole group.
        if (UnityEngine.PlayerPrefs.HasKey("objMiniCastle_Scores"))
        {
            // Each saved array is copied element by element into the inspector-sized array. A
            // saved array longer than its target throws IndexOutOfRangeException; a shorter one
            // leaves the remaining entries at their serialized values. scoreIndex always equals
            // index inside these loops.
            int[] intArray = PlayerPrefsX.GetIntArray("objMiniCastle_Scores");
            int scoreIndex = 0;
            for (int index = 0, count = intArray.Length; index < count; index++)
            {
                objMiniCastle_Scores[scoreIndex] = intArray[index];
                scoreIndex++;
            }
            i = 0;
            scoreIndex = 0;
            intArray = PlayerPrefsX.GetIntArray("objPrincesCap_Scores");
            for (int index = 0, count = intArray.Length; index < count; index++)
            {
                objPrincesCap_Scores[scoreIndex] = intArray[index];
                scoreIndex++;
            }
            // Each array's key is removed once it has been read, so a second start without a new
            // save finds no counts and keeps the serialized ones.
            UnityEngine.PlayerPrefs.DeleteKey("objPrincesCap_Scores");
            i = 0;
            scoreIndex = 0;
            intArray = PlayerPrefsX.GetIntArray("objHorse_Scores");
            for (int index = 0, count = intArray.Length; index < count; index++)
            {
                objHorse_Scores[scoreIndex] = intArray[index];
                scoreIndex++;
            }
            UnityEngine.PlayerPrefs.DeleteKey("objHorse_Scores");
            i = 0;
            scoreIndex = 0;
            intArray = PlayerPrefsX.GetIntArray("objRegalChair_Scores");
            for (int index = 0, count = intArray.Length; index < count; index++)
            {
                objRegalChair_Scores[scoreIndex] = intArray[index];
                scoreIndex++;
            }
            UnityEngine.PlayerPrefs.DeleteKey("objRegalChair_Scores");
            i = 0;
            scoreIndex = 0;
            intArray = PlayerPrefsX.GetIntArray("objBagOfGold_Scores");
            for (int index = 0, count = intArray.Length; index < count; index++)
            {
                objBagOfGold_Scores[scoreIndex] = intArray[index];
                scoreIndex++;
            }
            UnityEngine.PlayerPrefs.DeleteKey("objBagOfGold_Scores");
            i = 0;
            scoreIndex = 0;
            intArray = PlayerPrefsX.GetIntArray("objChalice_Scores");
            for (int index = 0, count = intArray.Length; index < count; index++)
            {
                objChalice_Scores[scoreIndex] = intArray[index];
                scoreIndex++;
            }
            UnityEngine.PlayerPrefs.DeleteKey("objChalice_Scores");
            i = 0;
            scoreIndex = 0;
            intArray = PlayerPrefsX.GetIntArray("objDragon_Scores");
            for (int index = 0, count = intArray.Length; index < count; index++)
            {
                objDragon_Scores[scoreIndex] = intArray[index];
                scoreIndex++;
            }
            UnityEngine.PlayerPrefs.DeleteKey("objDragon_Scores");
            i = 0;
            scoreIndex = 0;
            intArray = PlayerPrefsX.GetIntArray("objHuntingHorn_Scores");
            for (int index = 0, count = intArray.Length; index < count; index++)
            {
                objHuntingHorn_Scores[scoreIndex] = intArray[index];
                scoreIndex++;
            }
            UnityEngine.PlayerPrefs.DeleteKey("objHuntingHorn_Scores");
            i = 0;
            scoreIndex = 0;
            intArray = PlayerPrefsX.GetIntArray("objSword_Scores");
            for (int index = 0, count = intArray.Length; index < count; index++)
            {
                objSword_Scores[scoreIndex] = intArray[index];
                scoreIndex++;
            }
            UnityEngine.PlayerPrefs.DeleteKey("objSword_Scores");
            i = 0;
            scoreIndex = 0;
            intArray = PlayerPrefsX.GetIntArray("objHelmet_Scores");
            for (int index = 0, count = intArray.Length; index < count; index++)
            {
                objHelmet_Scores[scoreIndex] = intArray[index];
                scoreIndex++;
            }
            UnityEngine.PlayerPrefs.DeleteKey("objHelmet_Scores");
            i = 0;
            scoreIndex = 0;
            intArray = PlayerPrefsX.GetIntArray("objRing_Scores");
            for (int index = 0, count = intArray.Length; index < count; index++)
            {
                objRing_Scores[scoreIndex] = intArray[index];
                scoreIndex++;
            }
            i = 0;
            scoreIndex = 0;
            // The marker key goes last, so an exception in any earlier block leaves it in place
            // and the whole group is attempted again on the next start.
            UnityEngine.PlayerPrefs.DeleteKey("objRing_Scores");
            UnityEngine.PlayerPrefs.DeleteKey("objMiniCastle_Scores");
        }
        // Coins_Available is the balance at the last save and regen_limit the cap that
        // regeneration refills to. The offline bonus applies only when the saved balance is below
        // the cap, and it never lifts the balance above the cap.
        if (UnityEngine.PlayerPrefs.HasKey("Coins_Available"))
        {
            regen_limit = UnityEngine.PlayerPrefs.GetInt("regen_limit");
            if (UnityEngine.PlayerPrefs.GetInt("Coins_Available") < regen_limit)
            {
                // Example: cap 40, saved 25, bonus 16. coins_needed is 15, the welcome screen
                // reports 15 gained, and 25 + 16 = 41 is clamped to 40. With a bonus of 10
                // instead, the screen reports 10 and the balance becomes 35.
                coins_needed = regen_limit - UnityEngine.PlayerPrefs.GetInt("Coins_Available");
                if (coins_needed < time_bonus_coin)
                {
                    while_ofline_coin_gained = coins_needed;
                }
                else
                {
                    while_ofline_coin_gained = time_bonus_coin;
                }
                initially_coins_available = UnityEngine.PlayerPrefs.GetInt("Coins_Available") + time_bonus_coin;
                if (initially_coins_available >= regen_limit)
                {
                    initially_coins_available = regen_limit;
                }
            }
            else
            {
                // A saved balance at or above the cap, for example from purchases, is kept as it
                // is, and no offline gain is reported.
                initially_coins_available = UnityEngine.PlayerPrefs.GetInt("Coins_Available");
            }
            coins_available = initially_coins_available;
        }
        else
        {
            // First launch, with no Coins_Available key: 40 coins, a cap of 40, and nothing
            // reported as gained while away.
            initially_coins_available = 40;
            regen_limit = 40;
            coins_available = initially_coins_available;
            while_ofline_coin_gained = 0;
        }
        // Fonts depend on screen width. 320 pixels is the split between the small-screen and
        // larger layouts throughout OnGUI, and the label offsets there are tuned to the fonts
        // chosen here.
        font_style.normal.textColor = UnityEngine.Color.black;
        small_font_style.font = small_font_type;
        if (sw <= 320)
        {
            new_font_style.font = new_font;
        }
        else
        {
            new_font_style.font = new_font1;
        }
        new_font_style.normal.textColor = UnityEngine.Color.white;
        small_font_style.normal.textColor = UnityEngine.Color.black;
        if (UnityEngine.Screen.width > 320)
        {
            small_font_style_prizes.font = large_font_type_prizes;
        }
        else
        {
            small_font_style_prizes.font = small_font_type_prizes;
        }
        small_font_style_prizes.normal.textColor = UnityEngine.Color.white;
        font_style.font = font_type;
        large_font_style.font = large_font_type;
        // Set to 4 here and not changed elsewhere in this class, so the HUD shows four filled
        // stars unless another script writes the static field.
        star_display = 4;
        time_control1 = 0;
        // Game_Level marks a saved level state. The drop count, the target and the level are read
        // and their keys deleted. for_next_level is read without its key being deleted.
        if (UnityEngine.PlayerPrefs.HasKey("Game_Level"))
        {
            coin_drop_at_exact_location = UnityEngine.PlayerPrefs.GetInt("Coins_Drop_At_Exact_Location");
            UnityEngine.PlayerPrefs.DeleteKey("Coins_Drop_At_Exact_Location");
            level_clear_at = UnityEngine.PlayerPrefs.GetInt("Coins_Need_To_Drop");
            UnityEngine.PlayerPrefs.DeleteKey("Coins_Need_To_Drop");
            game_level = UnityEngine.PlayerPrefs.GetInt("Game_Level");
            UnityEngine.PlayerPrefs.DeleteKey("Game_Level");
            for_next_level = UnityEngine.PlayerPrefs.GetInt("for_next_level");
        }
        else
        {
            // New game: level 1 is cleared after 40 counted coins, which matches the 40-step meter
            // set up in the default branch below.
            coin_drop_at_exact_location = 0;
            level_clear_at = 40;
            game_level = 1;
            for_next_level = 0;
        }
        // level_meter_incrementer is the marker key for the meter group. When it exists, bar
        // width, per-coin increment, current fill and shake charge are restored and their keys
        // deleted. When it is missing, shake_power_meter_incrementer keeps its constructor or
        // serialized value.
        if (UnityEngine.PlayerPrefs.HasKey("level_meter_incrementer"))
        {
            size_of_level_container = UnityEngine.PlayerPrefs.GetFloat("Size_of_level_container");
            UnityEngine.PlayerPrefs.DeleteKey("Size_of_level_container");
            level_meter_incrementer = UnityEngine.PlayerPrefs.GetFloat("level_meter_incrementer");
            UnityEngine.PlayerPrefs.DeleteKey("level_meter_incrementer");
            level_bucket = UnityEngine.PlayerPrefs.GetFloat("Level_bucket");
            UnityEngine.PlayerPrefs.DeleteKey("Level_bucket");
            shake_power_meter_incrementer = UnityEngine.PlayerPrefs.GetFloat("Shake_Power");
            UnityEngine.PlayerPrefs.DeleteKey("Shake_Power");
        }
        else
        {
            // Default meter: the bar is sw/2.7 wide and each step is 1/40 of it. For example, sw =
            // 480 gives a 177.8-pixel bar and 4.44 pixels per step. The first assignment of 20 is
            // replaced straight away.
            level_meter_incrementer = 20;
            size_of_level_container = sw / 2.7f;
            level_meter_incrementer = size_of_level_container / 40;
            level_bucket = 0;
        }
        // GameStart makes OnGUI show the welcome screen instead of the game. notTouch on the game
        // manager is cleared here and set again when the player presses Continue.
        GameStart = true;
        game_manager_ref.notTouch = false;
        // A stored tapHere_ref hides the main tap hint behind the welcome screen. The Continue
        // handler turns it back on under the same condition.
        if (UnityEngine.PlayerPrefs.HasKey("tapHere_ref"))
        {
            tapHere_ref.GetComponent<UnityEngine.Renderer>().enabled = false;
        }
        // The current level's prize is stored by texture name and matched against the five
        // level_up_prize entries in order. If no name matches, level_clear_prize_texture keeps
        // whatever the inspector assigned.
        if (UnityEngine.PlayerPrefs.HasKey("level_clear_prize_texture"))
        {
            if (level_up_prize[0].name == UnityEngine.PlayerPrefs.GetString("level_clear_prize_texture"))
            {
                level_clear_prize_texture = level_up_prize[0];
            }
            else
            {
                if (level_up_prize[1].name == UnityEngine.PlayerPrefs.GetString("level_clear_prize_texture"))
                {
                    level_clear_prize_texture = level_up_prize[1];
                }
                else
                {
                    if (level_up_prize[2].name == UnityEngine.PlayerPrefs.GetString("level_clear_prize_texture"))
                    {
                        level_clear_prize_texture = level_up_prize[2];
                    }
                    else
                    {
                        if (level_up_prize[3].name == UnityEngine.PlayerPrefs.GetString("level_clear_prize_texture"))
                        {
                            level_clear_prize_texture = level_up_prize[3];
                        }
                        else
                        {
                            if (level_up_prize[4].name == UnityEngine.PlayerPrefs.GetString("level_clear_prize_texture"))
                            {
                                level_clear_prize_texture = level_up_prize[4];
                            }
                        }
                    }
                }
            }
        }
        else
        {
            // The int overload of Random.Range excludes its upper bound, so this picks an index
            // from 0 to 4. level_up_prize therefore needs at least five textures.
            level_clear_prize_texture = level_up_prize[UnityEngine.Random.Range(0, 5)];
        }
        // checkInternet only draws the offline notice in OnGUI; it does not disable any control.
        if (UnityEngine.Application.internetReachability == UnityEngine.NetworkReachability.NotReachable)
        {
            checkInternet = true;
        }
        // When saved coin positions exist, every object tagged Coin or gift already in the scene
        // is destroyed, so the saved set rebuilt by ReLoadSavedState does not appear alongside the
        // scene's own objects. The arrays are collected before the new instances exist, so the
        // deferred Destroy does not touch them.
        if (UnityEngine.PlayerPrefs.HasKey("SmallGoldCoin_Count"))
        {
            UnityEngine.GameObject[] coins = UnityEngine.GameObject.FindGameObjectsWithTag("Coin");
            for (int index = 0, count = coins.Length; index < count; index++)
            {
                UnityEngine.Object.Destroy(coins[index]);
            }
            UnityEngine.GameObject[] gifts = UnityEngine.GameObject.FindGameObjectsWithTag("gift");
            for (int index = 0, count = gifts.Length; index < count; index++)
            {
                UnityEngine.Object.Destroy(gifts[index]);
            }
        }
        // Recreates the saved coins and gifts, and deletes their keys as it goes.
        ReLoadSavedState();
        // The saver component is switched on only after the saved keys have been read and deleted
        // above.
        gameSaver_ref.enabled = true;
        // With GameLaunchFirstTime and tappointsEarnedCoins both present, coins earned outside the
        // game are credited as the positive difference between the earned total and the last
        // recorded Tappoints value. The prints log the values before and after.
        if (UnityEngine.PlayerPrefs.HasKey("GameLaunchFirstTime"))
        {
            UnityEngine.MonoBehaviour.print("--" + UnityEngine.PlayerPrefs.GetInt("tappointsEarnedCoins"));
            UnityEngine.MonoBehaviour.print("-Tappoints-" + UnityEngine.PlayerPrefs.GetInt("Tappoints"));
            if (UnityEngine.PlayerPrefs.HasKey("tappointsEarnedCoins"))
            {
                // Example: earned 120 with 100 recorded adds 20 coins. A zero or negative
                // difference adds nothing, but GameLaunchFirstTime is still deleted.
                if (UnityEngine.PlayerPrefs.GetInt("tappointsEarnedCoins") - UnityEngine.PlayerPrefs.GetInt("Tappoints") > 0)
                {
                    UnityEngine.MonoBehaviour.print("coins_available before" + coins_available);
                    coins_available += UnityEngine.PlayerPrefs.GetInt("tappointsEarnedCoins") - UnityEngine.PlayerPrefs.GetInt("Tappoints");
                    UnityEngine.MonoBehaviour.print("coins_available after" + coins_available);
                }
                UnityEngine.PlayerPrefs.DeleteKey("GameLaunchFirstTime");
            }
        }
        // Recording the earned total as Tappoints on every start makes the next comparison start
        // from here, so the same coins are not credited twice.
        if (UnityEngine.PlayerPrefs.HasKey("tappointsEarnedCoins"))
        {
            UnityEngine.PlayerPrefs.SetInt("Tappoints", UnityEngine.PlayerPrefs.GetInt("tappointsEarnedCoins"));
        }
    }
    /// <summary>
    /// Per frame, while the prize panel is open, turns one-finger touches into list scrolling: a
    /// drag moves scrollPosition directly, and a quick release keeps it gliding with a speed that
    /// fades over inertiaDuration. It also checks the event-closed key once per frame and reacts to
    /// it once.
    /// </summary>
    public virtual void Update()
    {
        if (prizesButton_Clicked)
        {
            // Zero or several touches means no drag, so any fling still in progress is applied.
            // The early return then skips the event-closed check below for this frame.
            if (UnityEngine.Input.touchCount != 1)
            {
                selected = -1;
                if (scrollVelocity != 0)
                {
                    // Mathf.Lerp clamps its factor to 0..1, so the glide speed falls linearly from
                    // scrollVelocity to zero over inertiaDuration. Example: a 600 px/s fling moves
                    // at 300 px/s 0.55 s after release and stops changing the position from 1.1 s
                    // on.
                    float progress = (UnityEngine.Time.time - timeTouchPhaseEnded) / inertiaDuration;
                    float velocity = UnityEngine.Mathf.Lerp(scrollVelocity, 0, progress);
                    scrollPosition.y = scrollPosition.y + velocity * UnityEngine.Time.deltaTime;
                    // progress is compared with inertiaDuration rather than with 1, so
                    // scrollVelocity is cleared only once 1.1 × 1.1 = 1.21 s have passed. Until
                    // then the lerped speed is already zero and the position stays put.
                    if (progress >= inertiaDuration)
                    {
                        scrollVelocity = 0;
                    }
                }
                return;
            }
            // Exactly one finger is down; its phase decides between stopping a glide, dragging and
            // flinging.
            UnityEngine.Touch touch = UnityEngine.Input.touches[0];
            // A new touch stops any glide still in progress.
            if (touch.phase == UnityEngine.TouchPhase.Began)
            {
                scrollVelocity = 0;
            }
            else
            {
                if (touch.phase == UnityEngine.TouchPhase.Canceled)
                {
                    selected = -1;
                }
                else
                {
                    // Touch deltas are in screen pixels with y pointing up, so dragging upward
                    // raises scrollPosition.y and brings later rows into view.
                    if (touch.phase == UnityEngine.TouchPhase.Moved)
                    {
                        selected = -1;
                        scrollPosition.y = scrollPosition.y + touch.deltaPosition.y;
                    }
                    else
                    {
                        // On release, a fling starts only if the last move was at least 10 pixels.
                        // Slower releases leave scrollVelocity at the zero set when the touch
                        // began. Example: a last delta of 30 px over 0.05 s gives 600 px/s.
                        if (touch.phase == UnityEngine.TouchPhase.Ended)
                        {
                            if (selected <= -1)
                            {
                                if (UnityEngine.Mathf.Abs(touch.deltaPosition.y) >= 10)
                                {
                                    scrollVelocity = touch.deltaPosition.y / touch.deltaTime;
                                }
                                timeTouchPhaseEnded = UnityEngine.Time.time;
                            }
                        }
                    }
                }
            }
        }
        // The event-closed key is written outside this class. A value of "Closed" raises ShowAds,
        // and deleting the key makes this happen once per write.
        if (UnityEngine.PlayerPrefs.HasKey("TapjoyEventClosed"))
        {
            if (UnityEngine.PlayerPrefs.GetString("TapjoyEventClosed") == "Closed")
            {
                CreateAdds();
                UnityEngine.PlayerPrefs.DeleteKey("TapjoyEventClosed");
            }
        }
    }
    /// <summary>
    /// Unity calls this several times per frame, once per GUI event such as layout, repaint and
    /// input, so the button tests and state changes here can run more than once per frame. Timer is
    /// the one step limited to repaint events. Before Continue is pressed, only the welcome screen
    /// is drawn. After that, the order is: popup, HUD, menu, special-coin panel, shop, prize panel,
    /// sell hit area, coin timer and offline notice. Later drawings appear on top.
    /// </summary>
    public virtual void OnGUI()
    {
        if (GameStart)
        {
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, sw, sh), menu_bg_texture);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 8, sh / 7, sw / 1.35f, sh / 1.8f), WelcomeScreen_Texture);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 3.8f, sh / 1.3f, sw / 2, sh / 10), ContinueButton);
            // Small screens place the four welcome values at slightly different vertical fractions
            // than larger screens, alongside the fonts chosen in Start.
            if (sw <= 320)
            {
                // Coins gained while away, as computed in Start. It is zero after a first launch
                // and when the saved balance was already at the cap.
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 1.96f, sh / 3.2f, sw / 2, sh / 10), string.Empty + while_ofline_coin_gained, new_font_style);
                // These two labels are fixed text and do not follow total_time or the rate in
                // Timer.
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 1.65f, sh / 1.94f, sw / 2, sh / 10), "09 Min.", new_font_style);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 1.65f, sh / 1.71f, sw / 2, sh / 10), "30 Sec.", new_font_style);
                // The cap comes from regen_limit, which a level-up prize can raise by one.
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 1.65f, sh / 1.52f, sw / 2, sh / 10), string.Empty + regen_limit + " Coins", new_font_style);
            }
            else
            {
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 1.95f, sh / 3.1f, sw / 2, sh / 10), string.Empty + while_ofline_coin_gained, new_font_style);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 1.65f, sh / 1.92f, sw / 2, sh / 10), "09 Min.", new_font_style);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 1.65f, sh / 1.69f, sw / 2, sh / 10), "30 Sec.", new_font_style);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 1.65f, sh / 1.5f, sw / 2, sh / 10), string.Empty + regen_limit + " Coins", new_font_style);
            }
            // An invisible button over the Continue texture. GUIStyle.none draws nothing, so the
            // texture drawn above supplies the look, and the two rectangles must stay equal.
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 3.8f, sh / 1.3f, sw / 2, sh / 10), string.Empty, UnityEngine.GUIStyle.none))
            {
                // ShowAds is raised only when a network is reachable; offline, the game starts
                // without it.
                if (UnityEngine.Application.internetReachability != UnityEngine.NetworkReachability.NotReachable)
                {
                    CreateAdds();
                }
                // Brings back the main tap hint that Start hid, and records that it is showing so
                // the back buttons don't turn it on twice.
                if (UnityEngine.PlayerPrefs.HasKey("tapHere_ref"))
                {
                    tapHere_ref.GetComponent<UnityEngine.Renderer>().enabled = true;
                    tap_here_renderer = true;
                }
                // From the next GUI event on, the HUD replaces the welcome screen, and the game
                // manager's notTouch is set again.
                game_manager_ref.notTouch = true;
                GameStart = false;
            }
        }
        else
        {
            // The out-of-coin popup needs show_out_of_coin_popup set and the out_of_coin_popup key
            // missing. Closing it writes the key, so it appears at most once per saved profile,
            // and raises ShowAds.
            if (show_out_of_coin_popup)
            {
                if (!UnityEngine.PlayerPrefs.HasKey("out_of_coin_popup"))
                {
                    UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 5.5f, sh / 2.8f, sw / 1.5f, sh / 3.2f), out_of_coin);
                    // The close hit area is a small rectangle covering only part of the popup
                    // texture; tapping elsewhere on the popup does nothing.
                    if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 1.65f, sh / 1.78f, sw / 8, sh / 14), string.Empty, UnityEngine.GUIStyle.none))
                    {
                        UnityEngine.PlayerPrefs.SetString("out_of_coin_popup", "yes");
                        show_out_of_coin_popup = false;
                        UnityEngine.PlayerPrefs.SetInt("ShowAds", 1);
                    }
                }
            }
            // The HUD is drawn only while no prize, menu or coin-shop panel is open. It includes
            // the stars, level bar, prize icon, counters and the prizes, menu and shake buttons.
            // The level-up check lives here too, so progress is not tested while a panel is open.
            if (!prizesButton_Clicked && !menuButton_Clicked && !coinShopButton_Clicked)
            {
                // star_display picks how many of the four slots use the filled texture. Any value
                // outside 1 to 4 shows four empty stars.
                switch (star_display)
                {
                    case 1:
                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 3.1f, sh / 11, sw / 18, sw / 18), star_tex);
                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 2.45f, sh / 11, sw / 18, sw / 18), empty_star_tex);
                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.95f, sh / 11, sw / 18, sw / 18), empty_star_tex);
                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.65f, sh / 11, sw / 18, sw / 18), empty_star_tex);
                        break;
                    case 2:
                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 3.1f, sh / 11, sw / 18, sw / 18), star_tex);
                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 2.45f, sh / 11, sw / 18, sw / 18), star_tex);
                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.95f, sh / 11, sw / 18, sw / 18), empty_star_tex);
                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.65f, sh / 11, sw / 18, sw / 18), empty_star_tex);
                        break;
                    case 3:
                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 3.1f, sh / 11, sw / 18, sw / 18), star_tex);
                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 2.45f, sh / 11, sw / 18, sw / 18), star_tex);
                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.95f, sh / 11, sw / 18, sw / 18), star_tex);
                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.65f, sh / 11, sw / 18, sw / 18), empty_star_tex);
                        break;
                    case 4:
                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 3.1f, sh / 11, sw / 18, sw / 18), star_tex);
                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 2.45f, sh / 11, sw / 18, sw / 18), star_tex);
                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.95f, sh / 11, sw / 18, sw / 18), star_tex);
                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.65f, sh / 11, sw / 18, sw / 18), star_tex);
                        break;
                    default:
                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 3.1f, sh / 11, sw / 18, sw / 18), empty_star_tex);
                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 2.45f, sh / 11, sw / 18, sw / 18), empty_star_tex);
                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.95f, sh / 11, sw / 18, sw / 18), empty_star_tex);
                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.65f, sh / 11, sw / 18, sw / 18), empty_star_tex);
                        break;
                }
                // The background bar is drawn first and the meter on top of it at width
                // level_bucket, so level_bucket is a pixel width that grows by
                // level_meter_incrementer per counted coin.
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 3.2f, sh / 21, sw / 2.8f, sh / 30), Level_bar_texture);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 3.2f, sh / 21, level_bucket, sh / 30), level_bar_meter_texture);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 4.2f, 0, sw / 7, sw / 7), level_indicator_texture);
                // Icon of the prize the current level will award, drawn beside the bar.
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.57f, sh / 40, sw / 9, sw / 9), level_clear_prize_texture);
                // The targets are cumulative (40, 100, 160, 244, ...) and the count is not reset,
                // so the label reads as count/target. Reaching or passing the target takes the
                // else branch, which levels up and raises the target in the same pass.
                if (level_clear_at > coin_drop_at_exact_location)
                {
                    UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, sw / 4.5f, sw / 4.5f), score_texture);
                    if (sw <= 320)
                    {
                        // The level number moves left as it gains digits so it stays roughly
                        // centred. At sw = 320, one digit sits at 92.8 px, two digits at 88.9 px
                        // and three or more at 84.2 px.
                        int digits = game_level.ToString().Length;
                        if (digits == 1)
                        {
                            UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 3.45f, sh / 30.2f, sw / 1.5f, sh / 8), string.Empty + game_level, small_font_style);
                        }
                        else
                        {
                            if (digits == 2)
                            {
                                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 3.6f, sh / 30.2f, sw / 1.5f, sh / 8), string.Empty + game_level, small_font_style);
                            }
                            else
                            {
                                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 3.8f, sh / 30.2f, sw / 1.5f, sh / 8), string.Empty + game_level, small_font_style);
                            }
                        }
                        // The same idea for count/target, based on the digit count of the coin
                        // count only. One digit sits at sw/2.2, and each extra digit moves the
                        // label left, down to sw/3 for five digits.
                        digits = coin_drop_at_exact_location.ToString().Length;
                        if (digits == 1)
                        {
                            UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 2.2f, sh / 22, sw / 1.5f, sh / 10), coin_drop_at_exact_location + "/" + level_clear_at, small_font_style);
                        }
                        else
                        {
                            if (digits == 2)
                            {
                                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 2.35f, sh / 22, sw / 1.5f, sh / 10), coin_drop_at_exact_location + "/" + level_clear_at, small_font_style);
                            }
                            else
                            {
                                if (digits == 3)
                                {
                                    UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 2.55f, sh / 22, sw / 1.5f, sh / 10), coin_drop_at_exact_location + "/" + level_clear_at, small_font_style);
                                }
                                else
                                {
                                    if (digits == 4)
                                    {
                                        UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 2.75f, sh / 22, sw / 1.5f, sh / 10), coin_drop_at_exact_location + "/" + level_clear_at, small_font_style);
                                    }
                                    else
                                    {
                                        if (digits == 5)
                                        {
                                            UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 3, sh / 22, sw / 1.5f, sh / 10), coin_drop_at_exact_location + "/" + level_clear_at, small_font_style);
                                        }
                                        else
                                        {
                                            // Six or more digits fall back to sw/2.45, which lies
                                            // to the right of the four- and five-digit positions.
                                            UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 2.45f, sh / 22, sw / 1.5f, sh / 10), coin_drop_at_exact_location + "/" + level_clear_at, small_font_style);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Larger screens use the same digit rules with smaller shifts. At sw =
                        // 800, a one-digit level sits at 241 px and a three-digit one at 228.6 px.
                        int digits = game_level.ToString().Length;
                        if (digits == 1)
                        {
                            UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 3.32f, sh / 23.2f, sw / 1.5f, sh / 8), string.Empty + game_level, small_font_style);
                        }
                        else
                        {
                            if (digits == 2)
                            {
                                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 3.4f, sh / 23.2f, sw / 1.5f, sh / 8), string.Empty + game_level, small_font_style);
                            }
                            else
                            {
                                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 3.5f, sh / 23.2f, sw / 1.5f, sh / 8), string.Empty + game_level, small_font_style);
                            }
                        }
                        // On larger screens the count/target label moves from sw/2.1 for one digit
                        // to sw/2.35 for six or more, a total shift of about 40 px at sw = 800.
                        digits = coin_drop_at_exact_location.ToString().Length;
                        if (digits == 1)
                        {
                            UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 2.1f, sh / 19, sw / 1.5f, sh / 10), coin_drop_at_exact_location + "/" + level_clear_at, small_font_style);
                        }
                        else
                        {
                            if (digits == 2)
                            {
                                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 2.15f, sh / 19, sw / 1.5f, sh / 10), coin_drop_at_exact_location + "/" + level_clear_at, small_font_style);
                            }
                            else
                            {
                                if (digits == 3)
                                {
                                    UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 2.2f, sh / 19, sw / 1.5f, sh / 10), coin_drop_at_exact_location + "/" + level_clear_at, small_font_style);
                                }
                                else
                                {
                                    if (digits == 4)
                                    {
                                        UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 2.25f, sh / 19, sw / 1.5f, sh / 10), coin_drop_at_exact_location + "/" + level_clear_at, small_font_style);
                                    }
                                    else
                                    {
                                        if (digits == 5)
                                        {
                                            UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 2.3f, sh / 19, sw / 1.5f, sh / 10), coin_drop_at_exact_location + "/" + level_clear_at, small_font_style);
                                        }
                                        else
                                        {
                                            UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 2.35f, sh / 19, sw / 1.5f, sh / 10), coin_drop_at_exact_location + "/" + level_clear_at, small_font_style);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Level-up: the bar empties, the popup object and a particle effect appear,
                    // and sound 8 plays. The prize shown for this level then takes effect, a new
                    // prize is drawn and the next target is set. Because the target rises in this
                    // same pass, the branch runs once per threshold reached.
                    level_bucket = 0;
                    level_up_popup = true;
                    level_up_GameObject.active = true;
                    UnityEngine.Object.Instantiate(particle_effect_level_up, particle_effect_level_up.transform.position, UnityEngine.Quaternion.identity);
                    StartCoroutine(sound_manager.Play_Respective_Sound(8));
                    // The prize is identified by comparing texture names with the five
                    // level_up_prize entries. Index 0 gives a 15-coin head start on the next
                    // level, 1 plays the wall animation, 2 drops one giant coin, 3 drops seven
                    // gold coins and 4 raises the regeneration cap by one.
                    string prizeName = level_clear_prize_texture.name;
                    if (prizeName == level_up_prize[0].name)
                    {
                        // The loop adds the current increment, which has not yet been updated for
                        // the new level, 15 times. Example at level 1 with sw = 480: 15 × 4.44 =
                        // 66.7 pixels of bar, matched by 15 extra counted coins.
                        i = 0;
                        for (; i < 15; i++)
                        {
                            level_bucket += level_meter_incrementer;
                        }
                        coin_drop_at_exact_location += 15;
                    }
                    else
                    {
                        if (prizeName == level_up_prize[1].name)
                        {
                            animation_of_walls.Play();
                        }
                        else
                        {
                            if (prizeName == level_up_prize[2].name)
                            {
                                // The giant coin spawns at a random x and z between the given
                                // pairs of bounds, and at an integer height from 10 to 19.
                                UnityEngine.Object.Instantiate(gaint_coin_prefab, new UnityEngine.Vector3(UnityEngine.Random.Range(11.57829f, -11.17152f), UnityEngine.Random.Range(10, 20), UnityEngine.Random.Range(28.38765f, 14.11805f)), UnityEngine.Quaternion.identity);
                            }
                            else
                            {
                                if (prizeName == level_up_prize[3].name)
                                {
                                    // s runs from 0 through 6 inclusive, so seven gold coins
                                    // spawn, each at its own random position within the same
                                    // bounds as the giant coin.
                                    s = 0;
                                    for (; s <= 6; s++)
                                    {
                                        UnityEngine.Object.Instantiate(GoldCoin, new UnityEngine.Vector3(UnityEngine.Random.Range(11.57829f, -11.17152f), UnityEngine.Random.Range(10, 20), UnityEngine.Random.Range(28.38765f, 14.11805f)), UnityEngine.Quaternion.identity);
                                    }
                                }
                                else
                                {
                                    if (prizeName == level_up_prize[4].name)
                                    {
                                        // One more coin can now regenerate before Timer stops, and
                                        // the offline bonus in Start uses the higher cap once it
                                        // has been saved.
                                        regen_limit++;
                                    }
                                }
                            }
                        }
                    }
                    // A fresh random prize for the next level; the same prize can come up again.
                    level_clear_prize_texture = level_up_prize[UnityEngine.Random.Range(0, 5)];
                    game_level++;
                    // Targets for levels 2 to 10 are fixed. Each meter divisor equals the gap from
                    // the previous target, so the bar spans exactly that level's coins: 244 − 160
                    // = 84 for level 4, and 329 − 244 = 85 for level 5. The game_level == 1 test
                    // shares the level-2 values.
                    if (game_level == 1 || game_level == 2)
                    {
                        level_clear_at = 100;
                        level_meter_incrementer = size_of_level_container / 60;
                    }
                    else
                    {
                        if (game_level == 3)
                        {
                            level_clear_at = 160;
                            level_meter_incrementer = size_of_level_container / 60;
                        }
                        else
                        {
                            if (game_level == 4)
                            {
                                level_clear_at = 244;
                                level_meter_incrementer = size_of_level_container / 84;
                            }
                            else
                            {
                                if (game_level == 5)
                                {
                                    level_clear_at = 329;
                                    level_meter_incrementer = size_of_level_container / 85;
                                }
                                else
                                {
                                    if (game_level == 6)
                                    {
                                        level_clear_at = 391;
                                        level_meter_incrementer = size_of_level_container / 62;
                                    }
                                    else
                                    {
                                        if (game_level == 7)
                                        {
                                            level_clear_at = 479;
                                            level_meter_incrementer = size_of_level_container / 88;
                                        }
                                        else
                                        {
                                            if (game_level == 8)
                                            {
                                                level_clear_at = 568;
                                                level_meter_incrementer = size_of_level_container / 89;
                                            }
                                            else
                                            {
                                                if (game_level == 9)
                                                {
                                                    level_clear_at = 660;
                                                    level_meter_incrementer = size_of_level_container / 92;
                                                }
                                                else
                                                {
                                                    // Level 10 also seeds for_next_level with its gap of
                                                    // 93, which the open-ended rule below builds on.
                                                    if (game_level == 10)
                                                    {
                                                        level_clear_at = 753;
                                                        for_next_level = 93;
                                                        level_meter_incrementer = size_of_level_container / 93;
                                                    }
                                                    else
                                                    {
                                                        // From level 11 on, the gap grows by 2 per level: 95
                                                        // (target 848), then 97 (945), then 99 (1044). The
                                                        // divisor follows the gap. for_next_level is a
                                                        // float, so the sum is cast back to int.
                                                        for_next_level += 2;
                                                        level_clear_at = (int)(level_clear_at + for_next_level);
                                                        level_meter_incrementer = size_of_level_container / for_next_level;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Vibrates the device as level-up feedback.
                    ForLevelUp();
                }
                // The popup object stays visible until wait_for_seconds passes 4; the offline
                // notice further down uses the same accumulator.
                if (level_up_popup)
                {
                    wait_for_seconds += UnityEngine.Time.deltaTime;
                    if (wait_for_seconds > 4)
                    {
                        level_up_GameObject.active = false;
                        wait_for_seconds = 0;
                        level_up_popup = false;
                    }
                }
                // The prizes button: its icon is square, but its hit area is sh/7 tall. Opening
                // the panel hides the tap hint if it is showing, clears notTouch, and lets Update
                // start scrolling the list.
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.29f, 0, sw / 4.5f, sw / 4.5f), prizes_texture);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 1.29f, 0, sw / 4.5f, sh / 7), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (tapHere_ref.GetComponent<UnityEngine.Renderer>().enabled)
                    {
                        tap_here_renderer = false;
                        tapHere_ref.GetComponent<UnityEngine.Renderer>().enabled = false;
                    }
                    game_manager_ref.notTouch = false;
                    prizesButton_Clicked = true;
                }
                // The menu button on the left edge. As with the prizes button, the hit height is a
                // fraction of sh while the icon is sized from sw.
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 40, sh / 2.8f, sw / 7, sw / 7), menu_texture);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 40, sh / 2.8f, sw / 7, sh / 10), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (tapHere_ref.GetComponent<UnityEngine.Renderer>().enabled)
                    {
                        tap_here_renderer = false;
                        tapHere_ref.GetComponent<UnityEngine.Renderer>().enabled = false;
                    }
                    game_manager_ref.notTouch = false;
                    menuButton_Clicked = true;
                }
                // The meter is drawn with a negative height from sh/1.44, so it grows upward by
                // sh/30 plus the charge in pixels. The bar texture drawn next lies over it.
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.135f, sh / 1.44f, sw / 20, -(sh / 30 + shake_power_meter_incrementer)), shake_bar_meter_texture);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.135f, sh / 2.5f, sw / 20, sh / 3.4f), shake_bar_texture);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.2f, sh / 3, sw / 7, sw / 7), shake_texture);
                // A shake is triggered either by the on-screen button or by device acceleration
                // above a threshold, in g. Small screens use charge thresholds of 33.5 and 83 and
                // a 1.5 g trigger. Larger screens use 65 and 165 and a 3 g trigger in the charged
                // states.
                if (sw <= 320)
                {
                    // Medium charge, from 33.5 up to but not including 83: a lighter shake of the
                    // model and gentler pushes on the coins.
                    if (shake_power_meter_incrementer >= 33.5f && shake_power_meter_incrementer < 83)
                    {
                        if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 1.2f, sh / 3, sw / 7, sh / 11), string.Empty, UnityEngine.GUIStyle.none) || UnityEngine.Input.acceleration.magnitude > 1.5f)
                        {
                            // iTween.ShakePosition reads its options from the hashtable: an amount
                            // for each listed axis and a duration of one second.
                            System.Collections.Hashtable hashtable = new System.Collections.Hashtable();
                            hashtable.Add("z", 0.5f);
                            hashtable.Add("x", 0.2f);
                            hashtable.Add("time", 1f);
                            iTween.ShakePosition(model, hashtable);
                            // The int overload of Random.Range excludes its upper bound, so the
                            // charge drops to 1 or 2 and must be built up again before the next
                            // shake.
                            shake_power_meter_incrementer = UnityEngine.Random.Range(1, 3);
                            // Every object tagged Coin gets a new velocity with a random x from -5
                            // to 4, no vertical part, and a z taken from the second pair. Each of
                            // these objects must carry a Rigidbody.
                            UnityEngine.GameObject[] coins = UnityEngine.GameObject.FindGameObjectsWithTag("Coin");
                            for (int index = 0, count = coins.Length; index < count; index++)
                            {
                                coins[index].GetComponent<UnityEngine.Rigidbody>().velocity = new UnityEngine.Vector3(UnityEngine.Random.Range(-5, 5), 0, UnityEngine.Random.Range(-5, -8));
                            }
                            StartCoroutine(sound_manager.Play_Respective_Sound(10));
                            UnityEngine.Handheld.Vibrate();
                        }
                    }
                    else
                    {
                        // Full charge, 83 or more: a stronger shake, a charge reset to a value
                        // from 4 to 7, and harder pushes on the coins.
                        if (shake_power_meter_incrementer >= 83)
                        {
                            if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 1.2f, sh / 3, sw / 7, sh / 11), string.Empty, UnityEngine.GUIStyle.none) || UnityEngine.Input.acceleration.magnitude > 1.5f)
                            {
                                System.Collections.Hashtable hashtable = new System.Collections.Hashtable();
                                hashtable.Add("z", 1f);
                                hashtable.Add("x", 0.5f);
                                hashtable.Add("time", 1f);
                                iTween.ShakePosition(model, hashtable);
                                shake_power_meter_incrementer = UnityEngine.Random.Range(4, 8);
                                UnityEngine.GameObject[] coins = UnityEngine.GameObject.FindGameObjectsWithTag("Coin");
                                for (int index = 0, count = coins.Length; index < count; index++)
                                {
                                    coins[index].GetComponent<UnityEngine.Rigidbody>().velocity = new UnityEngine.Vector3(UnityEngine.Random.Range(-5, 5), 0, UnityEngine.Random.Range(-8, -12));
                                }
                                StartCoroutine(sound_manager.Play_Respective_Sound(10));
                                UnityEngine.Handheld.Vibrate();
                            }
                        }
                        else
                        {
                            // Below 33.5, a press or shake only plays sound 11; the charge and the
                            // coins are left alone.
                            if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 1.2f, sh / 3, sw / 7, sh / 11), string.Empty, UnityEngine.GUIStyle.none) || UnityEngine.Input.acceleration.magnitude > 1.5f)
                            {
                                StartCoroutine(sound_manager.Play_Respective_Sound(11));
                            }
                        }
                    }
                }
                else
                {
                    // The larger-screen version of the same three states, with higher charge
                    // thresholds and a 3 g acceleration trigger, and a shake that also moves the
                    // model on y.
                    if (shake_power_meter_incrementer >= 65 && shake_power_meter_incrementer < 165)
                    {
                        if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 1.2f, sh / 3, sw / 7, sh / 11), string.Empty, UnityEngine.GUIStyle.none) || UnityEngine.Input.acceleration.magnitude > 3)
                        {
                            System.Collections.Hashtable hashtable = new System.Collections.Hashtable();
                            hashtable.Add("z", 0.6f);
                            hashtable.Add("y", 0.5f);
                            hashtable.Add("x", 0.2f);
                            iTween.ShakePosition(model, hashtable);
                            shake_power_meter_incrementer = UnityEngine.Random.Range(1, 3);
                            UnityEngine.GameObject[] coins = UnityEngine.GameObject.FindGameObjectsWithTag("Coin");
                            for (int index = 0, count = coins.Length; index < count; index++)
                            {
                                coins[index].GetComponent<UnityEngine.Rigidbody>().velocity = new UnityEngine.Vector3(UnityEngine.Random.Range(-5, 5), 0, UnityEngine.Random.Range(-5, -8));
                            }
                            StartCoroutine(sound_manager.Play_Respective_Sound(10));
                            UnityEngine.Handheld.Vibrate();
                        }
                    }
                    else
                    {
                        // Full charge on larger screens, 165 or more: a shake along y and z and
                        // the stronger coin pushes.
                        if (shake_power_meter_incrementer >= 165)
                        {
                            if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 1.2f, sh / 3, sw / 7, sh / 11), string.Empty, UnityEngine.GUIStyle.none) || UnityEngine.Input.acceleration.magnitude > 3)
                            {
                                System.Collections.Hashtable hashtable = new System.Collections.Hashtable();
                                hashtable.Add("y", 1f);
                                hashtable.Add("z", 0.5f);
                                hashtable.Add("time", 1f);
                                iTween.ShakePosition(model, hashtable);
                                shake_power_meter_incrementer = UnityEngine.Random.Range(4, 8);
                                UnityEngine.GameObject[] coins = UnityEngine.GameObject.FindGameObjectsWithTag("Coin");
                                for (int index = 0, count = coins.Length; index < count; index++)
                                {
                                    coins[index].GetComponent<UnityEngine.Rigidbody>().velocity = new UnityEngine.Vector3(UnityEngine.Random.Range(-5, 5), 0, UnityEngine.Random.Range(-8, -12));
                                }
                                StartCoroutine(sound_manager.Play_Respective_Sound(10));
                                UnityEngine.Handheld.Vibrate();
                            }
                        }
                        else
                        {
                            // Uncharged on a larger screen: the acceleration test here uses 1.5 g
                            // rather than 3 g, and only sound 11 plays.
                            if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 1.2f, sh / 3, sw / 7, sh / 11), string.Empty, UnityEngine.GUIStyle.none) || UnityEngine.Input.acceleration.magnitude > 1.5f)
                            {
                                StartCoroutine(sound_manager.Play_Respective_Sound(11));
                            }
                        }
                    }
                }
                // Countdown to the next regenerated coin, shown only while the balance is below
                // the cap. Example: time_control 22.6 gives 30 − 22 = 8, drawn as "08".
                if (coins_available < regen_limit)
                {
                    if (sw <= 320)
                    {
                        if (total_time - UnityEngine.Mathf.Floor(time_control) < 10)
                        {
                            UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 7.8f, sh / 55, sw / 4, sh / 8), "0" + (total_time - UnityEngine.Mathf.Floor(time_control)) + string.Empty, small_font_style);
                        }
                        else
                        {
                            UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 7.8f, sh / 55, sw / 4, sh / 8), string.Empty + (total_time - UnityEngine.Mathf.Floor(time_control)) + string.Empty, small_font_style);
                        }
                    }
                    else
                    {
                        if (total_time - UnityEngine.Mathf.Floor(time_control) < 10)
                        {
                            UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 7.5f, sh / 30, sw / 4, sh / 8), "0" + (total_time - UnityEngine.Mathf.Floor(time_control)) + string.Empty, font_style);
                        }
                        else
                        {
                            UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 7.5f, sh / 30, sw / 4, sh / 8), string.Empty + (total_time - UnityEngine.Mathf.Floor(time_control)) + string.Empty, font_style);
                        }
                    }
                }
                // Coin balance. A one-digit value gets a leading zero so it fills the same
                // two-character slot as two-digit values. Longer numbers move left, and five or
                // more digits use the last position.
                if (sw <= 320)
                {
                    int digits = coins_available.ToString().Length;
                    if (digits == 1)
                    {
                        UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 12, sh / 21, sw / 4, sh / 8), "0" + coins_available + string.Empty, small_font_style);
                    }
                    else
                    {
                        if (digits == 2)
                        {
                            UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 12, sh / 21, sw / 4, sh / 8), string.Empty + coins_available + string.Empty, small_font_style);
                        }
                        else
                        {
                            if (digits == 3)
                            {
                                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 14.5f, sh / 21, sw / 4, sh / 8), string.Empty + coins_available + string.Empty, small_font_style);
                            }
                            else
                            {
                                if (digits == 4)
                                {
                                    UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 17, sh / 21, sw / 4, sh / 8), string.Empty + coins_available + string.Empty, small_font_style);
                                }
                                else
                                {
                                    UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 22, sh / 21, sw / 4, sh / 8), string.Empty + coins_available + string.Empty, small_font_style);
                                }
                            }
                        }
                    }
                }
                else
                {
                    int digits = coins_available.ToString().Length;
                    if (digits == 1)
                    {
                        UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 10.5f, sh / 16, sw / 4, sh / 8), "0" + coins_available + string.Empty, small_font_style);
                    }
                    else
                    {
                        if (digits == 2)
                        {
                            UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 10.5f, sh / 16, sw / 4, sh / 8), string.Empty + coins_available + string.Empty, small_font_style);
                        }
                        else
                        {
                            if (digits == 3)
                            {
                                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 11.5f, sh / 16, sw / 4, sh / 8), string.Empty + coins_available + string.Empty, small_font_style);
                            }
                            else
                            {
                                if (digits == 4)
                                {
                                    UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 12.5f, sh / 16, sw / 4, sh / 8), string.Empty + coins_available + string.Empty, small_font_style);
                                }
                                else
                                {
                                    UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 13.5f, sh / 16, sw / 4, sh / 8), string.Empty + coins_available + string.Empty, small_font_style);
                                }
                            }
                        }
                    }
                }
            }
            // The menu panel. It is hidden while the special-coin panel is open, but
            // menuButton_Clicked stays set, so closing that panel returns here.
            if (menuButton_Clicked && !specialCoinButtonClicked)
            {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, sw, sh), menu_bg_texture);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 2.6f, sh / 12, sw / 4, sh / 20), menu_label_texture);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 2.99f, sh / 5.8f, sw / 3, sh / 25), volume_texture);
                UnityEngine.GUI.skin = mySkin;
                // The slider runs from 1 to 40 and sets the listener volume to value/40, with the
                // bottom end muting: 20 gives 0.5 and 1 gives 0. The volume is applied only while
                // the menu is drawn, so the starting value of 10 takes effect the first time the
                // menu opens.
                volumebar = UnityEngine.GUI.HorizontalSlider(new UnityEngine.Rect(sw / 3.65f, sh / 3.79f, sw / 2, sh / 9), volumebar, 1, 40);
                if (volumebar <= 1)
                {
                    UnityEngine.AudioListener.volume = 0;
                }
                else
                {
                    UnityEngine.AudioListener.volume = volumebar / 40;
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 5.5f, sh / 4.2f, sw / 10, sh / 15), disable_sound_texture);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.31f, sh / 4.2f, sw / 10, sh / 15), enable_sound_texture);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 3.6f, sh / 2.7f, sw / 2, sh / 9), check_more_game_texture);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 2.3f, sh / 2.2f, sw / 6, sh / 9), more_games_button_texture);
                // Opens the more-games page only when a network is reachable; offline, the tap
                // does nothing.
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 2.4f, sh / 2.2f, sw / 6, sh / 9), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (UnityEngine.Application.internetReachability != UnityEngine.NetworkReachability.NotReachable)
                    {
                        UnityEngine.Application.OpenURL("https://store.example/developer/more-games");
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 60, sh / 5, sw / 6, sw / 6), coin_shop_texture);
                // The coin shop replaces the menu. The menu flag is cleared, and notTouch stays
                // false from when the menu opened.
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 60, sh / 5, sw / 6, sw / 6), string.Empty, UnityEngine.GUIStyle.none))
                {
                    coinShopButton_Clicked = true;
                    menuButton_Clicked = false;
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 3, sh / 1.6f, sw / 2.9f, sh / 10), special_coins_button);
                // Sets the special-coin flag. The special-coin panel is then drawn below in this
                // same pass, and the menu stays hidden from the next GUI event.
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 3, sh / 1.6f, sw / 2.7f, sh / 10), string.Empty, UnityEngine.GUIStyle.none))
                {
                    specialCoinButtonClicked = true;
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 2.9f, sh / 1.3f, sw / 3, sh / 10), back_button);
                // Back to the game: the tap hint is shown again if it was hidden, ShowAds is
                // raised when a network is reachable, and notTouch is restored.
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 2.9f, sh / 1.3f, sw / 3, sh / 10), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (!tap_here_renderer)
                    {
                        tapHere_ref.GetComponent<UnityEngine.Renderer>().enabled = true;
                        tap_here_renderer = true;
                    }
                    if (UnityEngine.Application.internetReachability != UnityEngine.NetworkReachability.NotReachable)
                    {
                        CreateAdds();
                        UnityEngine.PlayerPrefs.SetInt("ShowAds", 1);
                    }
                    game_manager_ref.notTouch = true;
                    menuButton_Clicked = false;
                }
            }
            // The special-coin panel is a full-screen picture with a back button; clearing its
            // flag returns to the menu.
            if (specialCoinButtonClicked)
            {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, sw, sh), menu_bg_texture);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, sw, sh), SpecialCoinBackground);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 2.9f, sh / 1.3f, sw / 3, sh / 10), back_button);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 2.9f, sh / 1.3f, sw / 3, sh / 10), string.Empty, UnityEngine.GUIStyle.none))
                {
                    specialCoinButtonClicked = false;
                }
            }
            // The coin shop. The textures are always drawn, but the buttons that act on them exist
            // only while purchase_message is true, that is, while no request is pending and no
            // result is waiting to be acknowledged.
            if (coinShopButton_Clicked)
            {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, sw, sh), menu_bg_texture);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 3.5f, sh / 7, sw / 2.4f, sh / 15), coin_shop_label);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 15, sh / 3.8f, sw / 2.5f, sh / 8), get50_coin_texture);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.9f, sh / 3.8f, sw / 2.5f, sh / 8), get300_coin_texture);
                // Until the like key exists, the shop shows the like button and places the third
                // and fourth pack textures at sh/2.3. In the session where the like is pressed,
                // that layout is kept. In later sessions the two textures move down to sh/2.
                if (!UnityEngine.PlayerPrefs.HasKey("Facebook_Liked"))
                {
                    UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 3.5f, sh / 1.6f, sw / 2.5f, sh / 10), facebook_like_button);
                    UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 15, sh / 2.3f, sw / 2.5f, sh / 8), get750_coin_texture);
                    UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.9f, sh / 2.3f, sw / 2.5f, sh / 8), get2000_coin_texture);
                }
                else
                {
                    if (isFacebook_button_pressed)
                    {
                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 3.5f, sh / 1.6f, sw / 2.5f, sh / 10), facebook_like_button);
                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 15, sh / 2.3f, sw / 2.5f, sh / 8), get750_coin_texture);
                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.9f, sh / 2.3f, sw / 2.5f, sh / 8), get2000_coin_texture);
                    }
                    else
                    {
                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 15, sh / 2, sw / 2.5f, sh / 8), get750_coin_texture);
                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.9f, sh / 2, sw / 2.5f, sh / 8), get2000_coin_texture);
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 2.9f, sh / 1.3f, sw / 3, sh / 10), back_button);
                if (purchase_message)
                {
                    // Each pack button stores the requested coin amount in Request_coins_buy and
                    // sets purchase_start, which shows the connecting message. The outcome is read
                    // back from Purchase_Successfull below, a key this class never writes.
                    if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 15, sh / 3.8f, sw / 2.5f, sh / 8), string.Empty, UnityEngine.GUIStyle.none))
                    {
                        if (UnityEngine.Application.internetReachability != UnityEngine.NetworkReachability.NotReachable)
                        {
                            purchase_start = true;
                            UnityEngine.PlayerPrefs.SetInt("Request_coins_buy", 55);
                            purchase_message = false;
                        }
                        else
                        {
                            // Offline taps only raise the offline notice; no request is recorded.
                            checkInternet = true;
                        }
                    }
                    if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 1.9f, sh / 3.8f, sw / 2.5f, sh / 8), string.Empty, UnityEngine.GUIStyle.none))
                    {
                        if (UnityEngine.Application.internetReachability != UnityEngine.NetworkReachability.NotReachable)
                        {
                            purchase_start = true;
                            UnityEngine.PlayerPrefs.SetInt("Request_coins_buy", 350);
                            purchase_message = false;
                        }
                        else
                        {
                            checkInternet = true;
                        }
                    }
                    // The hit areas for the third and fourth packs follow the like key. Without it
                    // they sit at sh/2.3, beside the like button. With it they sit at sh/2.
                    if (!UnityEngine.PlayerPrefs.HasKey("Facebook_Liked"))
                    {
                        if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 15, sh / 2.3f, sw / 2.5f, sh / 8), string.Empty, UnityEngine.GUIStyle.none))
                        {
                            if (UnityEngine.Application.internetReachability != UnityEngine.NetworkReachability.NotReachable)
                            {
                                purchase_start = true;
                                UnityEngine.PlayerPrefs.SetInt("Request_coins_buy", 850);
                                purchase_message = false;
                            }
                            else
                            {
                                checkInternet = true;
                            }
                        }
                        if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 1.9f, sh / 2.3f, sw / 2.5f, sh / 8), string.Empty, UnityEngine.GUIStyle.none))
                        {
                            if (UnityEngine.Application.internetReachability != UnityEngine.NetworkReachability.NotReachable)
                            {
                                purchase_start = true;
                                UnityEngine.PlayerPrefs.SetInt("Request_coins_buy", 2200);
                                purchase_message = false;
                            }
                            else
                            {
                                checkInternet = true;
                            }
                        }
                        // The like button credits 10 coins at once, opens the page and writes the
                        // Facebook_Liked key. The key removes the button from later frames, so the
                        // reward can be collected only once per saved profile.
                        if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 3.5f, sh / 1.6f, sw / 2.5f, sh / 10), string.Empty, UnityEngine.GUIStyle.none))
                        {
                            if (UnityEngine.Application.internetReachability != UnityEngine.NetworkReachability.NotReachable)
                            {
                                coins_available += 10;
                                isFacebook_button_pressed = true;
                                UnityEngine.Application.OpenURL("https://social.example/GameStudioPage");
                                UnityEngine.PlayerPrefs.SetString("Facebook_Liked", "sucess");
                            }
                            else
                            {
                                checkInternet = true;
                            }
                        }
                    }
                    else
                    {
                        if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 15, sh / 2, sw / 2.5f, sh / 8), string.Empty, UnityEngine.GUIStyle.none))
                        {
                            if (UnityEngine.Application.internetReachability != UnityEngine.NetworkReachability.NotReachable)
                            {
                                purchase_start = true;
                                UnityEngine.PlayerPrefs.SetInt("Request_coins_buy", 850);
                                purchase_message = false;
                            }
                            else
                            {
                                checkInternet = true;
                            }
                        }
                        if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 1.9f, sh / 2, sw / 2.5f, sh / 8), string.Empty, UnityEngine.GUIStyle.none))
                        {
                            if (UnityEngine.Application.internetReachability != UnityEngine.NetworkReachability.NotReachable)
                            {
                                purchase_start = true;
                                UnityEngine.PlayerPrefs.SetInt("Request_coins_buy", 2200);
                                purchase_message = false;
                            }
                            else
                            {
                                checkInternet = true;
                            }
                        }
                    }
                    // The shop's back button is inside this block, so it works only while
                    // purchase_message is true. Leaving the shop restores the tap hint and
                    // notTouch.
                    if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 2.9f, sh / 1.3f, sw / 3, sh / 10), string.Empty, UnityEngine.GUIStyle.none))
                    {
                        purchase_start = false;
                        if (!tap_here_renderer)
                        {
                            tapHere_ref.GetComponent<UnityEngine.Renderer>().enabled = true;
                            tap_here_renderer = true;
                        }
                        game_manager_ref.notTouch = true;
                        coinShopButton_Clicked = false;
                    }
                }
                // The connecting message, drawn while a pack request is outstanding.
                if (purchase_start)
                {
                    UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 12, sh / 1.5f, sw / 1.2f, sh / 20), connect_app_store_msg_texture);
                }
                // Purchase_Successfull carries the outcome as "success", "failed" or "canceled".
                // While the key exists, the pack buttons stay disabled. Each outcome's acknowledge
                // button deletes both keys and re-enables them.
                if (UnityEngine.PlayerPrefs.HasKey("Purchase_Successfull"))
                {
                    purchase_message = false;
                    purchase_start = false;
                    if (UnityEngine.PlayerPrefs.GetString("Purchase_Successfull") == "success")
                    {
                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 10, sh / 4.4f, sw / 1.3f, sh / 3), purchase_successfull_texture);
                        if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 10, sh / 4.4f, sw / 10, sh / 12), string.Empty, UnityEngine.GUIStyle.none))
                        {
                            // Coins are credited when the result is acknowledged, using the amount
                            // saved when the pack was chosen. Request_coins_buy is deleted right
                            // after, so it can't be added twice.
                            coins_available += UnityEngine.PlayerPrefs.GetInt("Request_coins_buy");
                            purchase_message = true;
                            UnityEngine.PlayerPrefs.DeleteKey("Request_coins_buy");
                            UnityEngine.PlayerPrefs.DeleteKey("Purchase_Successfull");
                        }
                    }
                    else
                    {
                        if (UnityEngine.PlayerPrefs.GetString("Purchase_Successfull") == "failed")
                        {
                            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 10, sh / 4.4f, sw / 1.3f, sh / 3), purchase_failed_texture);
                            if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 10, sh / 4.4f, sw / 10, sh / 12), string.Empty, UnityEngine.GUIStyle.none))
                            {
                                purchase_message = true;
                                UnityEngine.PlayerPrefs.DeleteKey("Request_coins_buy");
                                UnityEngine.PlayerPrefs.DeleteKey("Purchase_Successfull");
                            }
                        }
                        else
                        {
                            if (UnityEngine.PlayerPrefs.GetString("Purchase_Successfull") == "canceled")
                            {
                                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 10, sh / 4.4f, sw / 1.3f, sh / 3), purchase_canceled_texture);
                                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 10, sh / 4.4f, sw / 10, sh / 12), string.Empty, UnityEngine.GUIStyle.none))
                                {
                                    purchase_message = true;
                                    UnityEngine.PlayerPrefs.DeleteKey("Request_coins_buy");
                                    UnityEngine.PlayerPrefs.DeleteKey("Purchase_Successfull");
                                }
                            }
                        }
                    }
                }
            }
            // The prize panel: a scrolling grid of eleven rows, each with four item tiles and a
            // bonus tile. Tapping an item whose count is above zero arms a sale. Tapping a bonus
            // tile marks it. Either selection shortens the list box and shows a description strip
            // below it.
            if (prizesButton_Clicked)
            {
                if (bonusButtonClicked || canSellTheGift)
                {
                    // Case_Called picks the row (1 to 11) and Index the column (0 to 3 for items,
                    // 4 for the bonus). Items use prizes_Text_Texture[(Case_Called − 1) × 4 +
                    // Index], so that array needs 44 entries. The bonus uses
                    // bonus_Text_texture[Case_Called − 1], which needs 11. Example: row 3, column
                    // 2 draws prizes_Text_Texture[10].
                    switch (Case_Called)
                    {
                        // Row 1: items map to prizes_Text_Texture 0 to 3, and the bonus to
                        // bonus_Text_texture[0].
                        case 1:
                            if (Index == 0)
                            {
                                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[0]);
                            }
                            else
                            {
                                if (Index == 1)
                                {
                                    UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[1]);
                                }
                                else
                                {
                                    if (Index == 2)
                                    {
                                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[2]);
                                    }
                                    else
                                    {
                                        if (Index == 3)
                                        {
                                            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[3]);
                                        }
                                        else
                                        {
                                            if (Index == 4)
                                            {
                                                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), bonus_Text_texture[0]);
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        // Row 2: items map to 4 to 7, and the bonus to bonus_Text_texture[1].
                        case 2:
                            if (Index == 0)
                            {
                                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[4]);
                            }
                            else
                            {
                                if (Index == 1)
                                {
                                    UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[5]);
                                }
                                else
                                {
                                    if (Index == 2)
                                    {
                                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[6]);
                                    }
                                    else
                                    {
                                        if (Index == 3)
                                        {
                                            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[7]);
                                        }
                                        else
                                        {
                                            if (Index == 4)
                                            {
                                                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), bonus_Text_texture[1]);
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        // Row 3: items map to 8 to 11, and the bonus to bonus_Text_texture[2].
                        case 3:
                            if (Index == 0)
                            {
                                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[8]);
                            }
                            else
                            {
                                if (Index == 1)
                                {
                                    UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[9]);
                                }
                                else
                                {
                                    if (Index == 2)
                                    {
                                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[10]);
                                    }
                                    else
                                    {
                                        if (Index == 3)
                                        {
                                            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[11]);
                                        }
                                        else
                                        {
                                            if (Index == 4)
                                            {
                                                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), bonus_Text_texture[2]);
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        // Row 4: items map to 12 to 15, and the bonus to bonus_Text_texture[3].
                        case 4:
                            if (Index == 0)
                            {
                                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[12]);
                            }
                            else
                            {
                                if (Index == 1)
                                {
                                    UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[13]);
                                }
                                else
                                {
                                    if (Index == 2)
                                    {
                                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[14]);
                                    }
                                    else
                                    {
                                        if (Index == 3)
                                        {
                                            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[15]);
                                        }
                                        else
                                        {
                                            if (Index == 4)
                                            {
                                                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), bonus_Text_texture[3]);
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        // Row 5: items map to 16 to 19, and the bonus to bonus_Text_texture[4].
                        case 5:
                            if (Index == 0)
                            {
                                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[16]);
                            }
                            else
                            {
                                if (Index == 1)
                                {
                                    UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[17]);
                                }
                                else
                                {
                                    if (Index == 2)
                                    {
                                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[18]);
                                    }
                                    else
                                    {
                                        if (Index == 3)
                                        {
                                            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[19]);
                                        }
                                        else
                                        {
                                            if (Index == 4)
                                            {
                                                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), bonus_Text_texture[4]);
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        // Row 6: items map to 20 to 23, and the bonus to bonus_Text_texture[5].
                        case 6:
                            if (Index == 0)
                            {
                                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[20]);
                            }
                            else
                            {
                                if (Index == 1)
                                {
                                    UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[21]);
                                }
                                else
                                {
                                    if (Index == 2)
                                    {
                                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[22]);
                                    }
                                    else
                                    {
                                        if (Index == 3)
                                        {
                                            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[23]);
                                        }
                                        else
                                        {
                                            if (Index == 4)
                                            {
                                                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), bonus_Text_texture[5]);
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        // Row 7: items map to 24 to 27, and the bonus to bonus_Text_texture[6].
                        case 7:
                            if (Index == 0)
                            {
                                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[24]);
                            }
                            else
                            {
                                if (Index == 1)
                                {
                                    UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[25]);
                                }
                                else
                                {
                                    if (Index == 2)
                                    {
                                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[26]);
                                    }
                                    else
                                    {
                                        if (Index == 3)
                                        {
                                            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[27]);
                                        }
                                        else
                                        {
                                            if (Index == 4)
                                            {
                                                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), bonus_Text_texture[6]);
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        // Row 8: items map to 28 to 31, and the bonus to bonus_Text_texture[7].
                        case 8:
                            if (Index == 0)
                            {
                                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[28]);
                            }
                            else
                            {
                                if (Index == 1)
                                {
                                    UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[29]);
                                }
                                else
                                {
                                    if (Index == 2)
                                    {
                                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[30]);
                                    }
                                    else
                                    {
                                        if (Index == 3)
                                        {
                                            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[31]);
                                        }
                                        else
                                        {
                                            if (Index == 4)
                                            {
                                                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), bonus_Text_texture[7]);
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        // Row 9: items map to 32 to 35, and the bonus to bonus_Text_texture[8].
                        case 9:
                            if (Index == 0)
                            {
                                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[32]);
                            }
                            else
                            {
                                if (Index == 1)
                                {
                                    UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[33]);
                                }
                                else
                                {
                                    if (Index == 2)
                                    {
                                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[34]);
                                    }
                                    else
                                    {
                                        if (Index == 3)
                                        {
                                            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[35]);
                                        }
                                        else
                                        {
                                            if (Index == 4)
                                            {
                                                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), bonus_Text_texture[8]);
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        // Row 10: items map to 36 to 39, and the bonus to bonus_Text_texture[9].
                        case 10:
                            if (Index == 0)
                            {
                                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[36]);
                            }
                            else
                            {
                                if (Index == 1)
                                {
                                    UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[37]);
                                }
                                else
                                {
                                    if (Index == 2)
                                    {
                                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[38]);
                                    }
                                    else
                                    {
                                        if (Index == 3)
                                        {
                                            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[39]);
                                        }
                                        else
                                        {
                                            if (Index == 4)
                                            {
                                                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), bonus_Text_texture[9]);
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        // Row 11: items map to 40 to 43, and the bonus to bonus_Text_texture[10].
                        case 11:
                            if (Index == 0)
                            {
                                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[40]);
                            }
                            else
                            {
                                if (Index == 1)
                                {
                                    UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[41]);
                                }
                                else
                                {
                                    if (Index == 2)
                                    {
                                        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[42]);
                                    }
                                    else
                                    {
                                        if (Index == 3)
                                        {
                                            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), prizes_Text_Texture[43]);
                                        }
                                        else
                                        {
                                            if (Index == 4)
                                            {
                                                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 100, sh / 1.38f, sw / 1.02f, sh / 6), bonus_Text_texture[10]);
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                    }
                    // With a selection, the outer box and the scroll viewport end at sh/1.38,
                    // where the description strip begins. The content area is sh × 3.5 tall in
                    // both branches, which matches the last row's divider at sh + sh/0.4.
                    UnityEngine.GUI.Box(new UnityEngine.Rect(sw / 100, sh / 900, sw / 1.02f, sh / 1.38f), string.Empty);
                    scrollPosition = UnityEngine.GUI.BeginScrollView(new UnityEngine.Rect(sw / 100, sh / 300, sw / 0.9f, sh / 1.38f), scrollPosition, new UnityEngine.Rect(sw / 40, sh / 10, sw / 2, sh * 3.5f));
                    // Drawn inside the scroll view, so rect is in content coordinates. It repeats
                    // the position of the last bonus tile tapped and overlays bonusTexture[1]
                    // there, so the overlay scrolls with the list.
                    UnityEngine.GUI.DrawTexture(rect, bonusTexture[1]);
                }
                else
                {
                    // With nothing selected, the box reaches down to sh/1.15, leaving only the
                    // strip for the back button at sh/1.13.
                    UnityEngine.GUI.Box(new UnityEngine.Rect(sw / 100, sh / 900, sw / 1.02f, sh / 1.15f), string.Empty);
                    scrollPosition = UnityEngine.GUI.BeginScrollView(new UnityEngine.Rect(sw / 100, sh / 300, sw / 0.9f, sh / 1.15f), scrollPosition, new UnityEngine.Rect(sw / 40, sh / 10, sw / 2, sh * 3.5f));
                }
                // Row 1 uses the objMiniCastle arrays, and each of its items sells for 5 coins.
                // Every tile is a texture with an invisible button of the same rectangle laid over
                // it.
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 2.6f, sh / 7, sw / 2, sh / 6), "Pyramid", small_font_style_prizes);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 30, sh / 5, sw / 6, sh / 6), objMiniCastle_Tex[0]);
                // A tile arms a sale only when its count is above zero; tapping an empty tile
                // leaves the earlier selection in place. Because each sale disarms the selection,
                // selling can bring a count to zero but not below it.
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 30, sh / 5, sw / 6, sh / 6), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objMiniCastle_Scores[0] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 5;
                        Index = 0;
                        Case_Called = 1;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 4.6f, sh / 5, sw / 6, sh / 6), objMiniCastle_Tex[1]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 4.6f, sh / 5, sw / 6, sh / 6), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objMiniCastle_Scores[1] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 5;
                        Index = 1;
                        Case_Called = 1;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 2.48f, sh / 5, sw / 6, sh / 6), objMiniCastle_Tex[2]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 2.48f, sh / 5, sw / 6, sh / 6), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objMiniCastle_Scores[2] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 5;
                        Index = 2;
                        Case_Called = 1;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.7f, sh / 5, sw / 6, sh / 6), objMiniCastle_Tex[3]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 1.7f, sh / 5, sw / 6, sh / 6), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objMiniCastle_Scores[3] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 5;
                        Index = 3;
                        Case_Called = 1;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.29f, sh / 5, sw / 6, sh / 7), bonusTexture[0]);
                // The bonus tile records its own rectangle for the overlay, selects column 4 of
                // this row and disarms any pending sale, so SellTheObject is never reached with
                // Index 4 from this panel.
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 1.29f, sh / 5, sw / 6, sh / 7), string.Empty, UnityEngine.GUIStyle.none))
                {
                    rect = new UnityEngine.Rect(sw / 1.29f, sh / 5, sw / 6, sh / 7);
                    bonusButtonClicked = true;
                    Index = 4;
                    Case_Called = 1;
                    canSellTheGift = false;
                }
                // Counts under each tile are read live from the score arrays, so a sale shows on
                // the next GUI event.
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 10, sh / 2.65f, sw / 6, sh / 6), "x" + objMiniCastle_Scores[0].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 3.5f, sh / 2.65f, sw / 6, sh / 6), "x" + objMiniCastle_Scores[1].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 2.1f, sh / 2.65f, sw / 6, sh / 6), "x" + objMiniCastle_Scores[2].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 1.5f, sh / 2.65f, sw / 6, sh / 6), "x" + objMiniCastle_Scores[3].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 1.27f, sh / 2.65f, sw / 2, sh / 6), "Bonus", small_font_style_prizes);
                // Divider drawn under the row.
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 5, sh / 2.43f, sw / 1.5f, sh / 35), stroke_Line_Texture);
                // Row 2 uses the objPrincesCap arrays, and its items sell for 6 coins each.
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 2.5f, sh / 2.16f, sw / 2, sh / 6), "Crown", small_font_style_prizes);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 30, sh / 1.9f, sw / 6, sh / 6), objPrincesCap_Tex[0]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 30, sh / 1.9f, sw / 6, sh / 6), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objPrincesCap_Scores[0] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 6;
                        Index = 0;
                        Case_Called = 2;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 4.6f, sh / 1.9f, sw / 6, sh / 6), objPrincesCap_Tex[1]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 4.6f, sh / 1.9f, sw / 6, sh / 6), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objPrincesCap_Scores[1] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 6;
                        Index = 1;
                        Case_Called = 2;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 2.48f, sh / 1.9f, sw / 6, sh / 6), objPrincesCap_Tex[2]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 2.48f, sh / 1.9f, sw / 6, sh / 6), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objPrincesCap_Scores[2] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 6;
                        Index = 2;
                        Case_Called = 2;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.7f, sh / 1.9f, sw / 6, sh / 6), objPrincesCap_Tex[3]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 1.7f, sh / 1.9f, sw / 6, sh / 6), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objPrincesCap_Scores[3] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 6;
                        Index = 3;
                        Case_Called = 2;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.29f, sh / 1.9f, sw / 6, sh / 7), bonusTexture[0]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 1.29f, sh / 1.9f, sw / 6, sh / 7), string.Empty, UnityEngine.GUIStyle.none))
                {
                    rect = new UnityEngine.Rect(sw / 1.29f, sh / 1.9f, sw / 6, sh / 7);
                    bonusButtonClicked = true;
                    Index = 4;
                    Case_Called = 2;
                    canSellTheGift = false;
                }
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 10, sh / 1.42f, sw / 6, sh / 6), "x" + objPrincesCap_Scores[0].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 3.5f, sh / 1.42f, sw / 6, sh / 6), "x" + objPrincesCap_Scores[1].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 2.1f, sh / 1.42f, sw / 6, sh / 6), "x" + objPrincesCap_Scores[2].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 1.5f, sh / 1.42f, sw / 6, sh / 6), "x" + objPrincesCap_Scores[3].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 1.27f, sh / 1.42f, sw / 2, sh / 6), "Bonus", small_font_style_prizes);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 5, sh / 1.35f, sw / 1.5f, sh / 35), stroke_Line_Texture);
                // Row 3 uses the objHorse arrays, and its items sell for 7 coins. From this row
                // on, the content lies partly or wholly below one screen height, so it is reached
                // by scrolling.
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 2.4f, sh / 1.28f, sw / 2, sh / 6), "Heart", small_font_style_prizes);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 30, sh / 1.18f, sw / 6, sh / 7), objHorse_Tex[0]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 30, sh / 1.18f, sw / 6, sh / 7), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objHorse_Scores[0] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 7;
                        Index = 0;
                        Case_Called = 3;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 4.6f, sh / 1.18f, sw / 6, sh / 7), objHorse_Tex[1]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 4.6f, sh / 1.18f, sw / 6, sh / 7), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objHorse_Scores[1] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 7;
                        Index = 1;
                        Case_Called = 3;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 2.48f, sh / 1.18f, sw / 6, sh / 7), objHorse_Tex[2]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 2.48f, sh / 1.18f, sw / 6, sh / 7), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objHorse_Scores[2] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 7;
                        Index = 2;
                        Case_Called = 3;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.7f, sh / 1.18f, sw / 6, sh / 7), objHorse_Tex[3]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 1.7f, sh / 1.18f, sw / 6, sh / 7), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objHorse_Scores[3] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 7;
                        Index = 3;
                        Case_Called = 3;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.29f, sh / 1.18f, sw / 6, sh / 7), bonusTexture[0]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 1.29f, sh / 1.18f, sw / 6, sh / 7), string.Empty, UnityEngine.GUIStyle.none))
                {
                    rect = new UnityEngine.Rect(sw / 1.29f, sh / 1.18f, sw / 6, sh / 7);
                    bonusButtonClicked = true;
                    Index = 4;
                    Case_Called = 3;
                    canSellTheGift = false;
                }
                // Labels from here on are placed at sh plus a fraction of sh, continuing the
                // layout below the first screen height of content.
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 10, sh + sh / 120, sw / 6, sh / 6), "x" + objHorse_Scores[0].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 3.5f, sh + sh / 120, sw / 6, sh / 6), "x" + objHorse_Scores[1].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 2.1f, sh + sh / 120, sw / 6, sh / 6), "x" + objHorse_Scores[2].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 1.5f, sh + sh / 120, sw / 6, sh / 6), "x" + objHorse_Scores[3].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 1.27f, sh + sh / 120, sw / 2, sh / 6), "Bonus", small_font_style_prizes);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 5, sh + sh / 25, sw / 1.5f, sh / 35), stroke_Line_Texture);
                // Row 4 uses the objRegalChair arrays, and its items sell for 5 coins each.
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 2.8f, sh + sh / 13, sw / 2, sh / 6), "RegalChair", small_font_style_prizes);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 30, sh + sh / 7, sw / 6, sh / 6), objRegalChair_Tex[0]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 30, sh + sh / 7, sw / 6, sh / 6), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objRegalChair_Scores[0] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 5;
                        Index = 0;
                        Case_Called = 4;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 4.6f, sh + sh / 7, sw / 6, sh / 6), objRegalChair_Tex[1]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 4.6f, sh + sh / 7, sw / 6, sh / 6), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objRegalChair_Scores[1] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 5;
                        Index = 1;
                        Case_Called = 4;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 2.48f, sh + sh / 7, sw / 6, sh / 6), objRegalChair_Tex[2]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 2.48f, sh + sh / 7, sw / 6, sh / 6), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objRegalChair_Scores[2] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 5;
                        Index = 2;
                        Case_Called = 4;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.7f, sh + sh / 7, sw / 6, sh / 6), objRegalChair_Tex[3]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 1.7f, sh + sh / 7, sw / 6, sh / 6), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objRegalChair_Scores[3] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 5;
                        Index = 3;
                        Case_Called = 4;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.29f, sh + sh / 7, sw / 6, sh / 7), bonusTexture[0]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 1.29f, sh + sh / 7, sw / 6, sh / 7), string.Empty, UnityEngine.GUIStyle.none))
                {
                    rect = new UnityEngine.Rect(sw / 1.29f, sh + sh / 7, sw / 6, sh / 7);
                    bonusButtonClicked = true;
                    Index = 4;
                    Case_Called = 4;
                    canSellTheGift = false;
                }
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 10, sh + sh / 3.1f, sw / 6, sh / 6), "x" + objRegalChair_Scores[0].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 3.5f, sh + sh / 3.1f, sw / 6, sh / 6), "x" + objRegalChair_Scores[1].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 2.1f, sh + sh / 3.1f, sw / 6, sh / 6), "x" + objRegalChair_Scores[2].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 1.5f, sh + sh / 3.1f, sw / 6, sh / 6), "x" + objRegalChair_Scores[3].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 1.27f, sh + sh / 3.1f, sw / 2, sh / 6), "Bonus", small_font_style_prizes);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 5, sh + sh / 2.82f, sw / 1.5f, sh / 35), stroke_Line_Texture);
                // Row 5 uses the objBagOfGold arrays, and its items sell for 6 coins each.
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 2.8f, sh + sh / 2.5f, sw / 2, sh / 6), "BagOfGold", small_font_style_prizes);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 30, sh + sh / 2.2f, sw / 6, sh / 6), objBagOfGold_Tex[0]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 30, sh + sh / 2.2f, sw / 6, sh / 6), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objBagOfGold_Scores[0] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 6;
                        Index = 0;
                        Case_Called = 5;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 4.6f, sh + sh / 2.2f, sw / 6, sh / 6), objBagOfGold_Tex[1]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 4.6f, sh + sh / 2.2f, sw / 6, sh / 6), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objBagOfGold_Scores[1] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 6;
                        Index = 1;
                        Case_Called = 5;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 2.48f, sh + sh / 2.2f, sw / 6, sh / 6), objBagOfGold_Tex[2]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 2.48f, sh + sh / 2.2f, sw / 6, sh / 6), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objBagOfGold_Scores[2] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 6;
                        Index = 2;
                        Case_Called = 5;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.7f, sh + sh / 2.2f, sw / 6, sh / 6), objBagOfGold_Tex[3]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 1.7f, sh + sh / 2.2f, sw / 6, sh / 6), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objBagOfGold_Scores[3] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 6;
                        Index = 3;
                        Case_Called = 5;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.29f, sh + sh / 2.2f, sw / 6, sh / 7), bonusTexture[0]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 1.29f, sh + sh / 2.2f, sw / 6, sh / 7), string.Empty, UnityEngine.GUIStyle.none))
                {
                    rect = new UnityEngine.Rect(sw / 1.29f, sh + sh / 2.2f, sw / 6, sh / 7);
                    bonusButtonClicked = true;
                    Index = 4;
                    Case_Called = 5;
                    canSellTheGift = false;
                }
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 10, sh + sh / 1.6f, sw / 6, sh / 6), "x" + objBagOfGold_Scores[0].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 3.5f, sh + sh / 1.6f, sw / 6, sh / 6), "x" + objBagOfGold_Scores[1].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 2.1f, sh + sh / 1.6f, sw / 6, sh / 6), "x" + objBagOfGold_Scores[2].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 1.5f, sh + sh / 1.6f, sw / 6, sh / 6), "x" + objBagOfGold_Scores[3].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 1.27f, sh + sh / 1.6f, sw / 2, sh / 6), "Bonus", small_font_style_prizes);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 5, sh + sh / 1.52f, sw / 1.5f, sh / 35), stroke_Line_Texture);
                // Row 6 uses the objChalice arrays, and its items sell for 7 coins each.
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 2.3f, sh + sh / 1.42f, sw / 2, sh / 6), "Chalice", small_font_style_prizes);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 30, sh + sh / 1.31f, sw / 6, sh / 6), objChalice_Tex[0]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 30, sh + sh / 1.31f, sw / 6, sh / 6), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objChalice_Scores[0] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 7;
                        Index = 0;
                        Case_Called = 6;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 4.6f, sh + sh / 1.31f, sw / 6, sh / 6), objChalice_Tex[1]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 4.6f, sh + sh / 1.31f, sw / 6, sh / 6), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objChalice_Scores[1] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 7;
                        Index = 1;
                        Case_Called = 6;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 2.48f, sh + sh / 1.31f, sw / 6, sh / 6), objChalice_Tex[2]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 2.48f, sh + sh / 1.31f, sw / 6, sh / 6), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objChalice_Scores[2] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 7;
                        Index = 2;
                        Case_Called = 6;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.7f, sh + sh / 1.31f, sw / 6, sh / 6), objChalice_Tex[3]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 1.7f, sh + sh / 1.31f, sw / 6, sh / 6), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objChalice_Scores[3] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 7;
                        Index = 3;
                        Case_Called = 6;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.29f, sh + sh / 1.31f, sw / 6, sh / 7), bonusTexture[0]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 1.29f, sh + sh / 1.31f, sw / 6, sh / 7), string.Empty, UnityEngine.GUIStyle.none))
                {
                    rect = new UnityEngine.Rect(sw / 1.29f, sh + sh / 1.31f, sw / 6, sh / 7);
                    bonusButtonClicked = true;
                    Index = 4;
                    Case_Called = 6;
                    canSellTheGift = false;
                }
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 10, sh + sh / 1.07f, sw / 6, sh / 6), "x" + objChalice_Scores[0].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 3.5f, sh + sh / 1.07f, sw / 6, sh / 6), "x" + objChalice_Scores[1].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 2.1f, sh + sh / 1.07f, sw / 6, sh / 6), "x" + objChalice_Scores[2].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 1.5f, sh + sh / 1.07f, sw / 6, sh / 6), "x" + objChalice_Scores[3].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 1.27f, sh + sh / 1.07f, sw / 2, sh / 6), "Bonus", small_font_style_prizes);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 5, sh + sh / 1.035f, sw / 1.5f, sh / 35), stroke_Line_Texture);
                // Row 7 uses the objDragon arrays, and its items sell for 5 coins each.
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 2.3f, sh + sh / 0.99f, sw / 2, sh / 6), "Dragon", small_font_style_prizes);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 30, sh + sh / 0.94f, sw / 6, sh / 6), objDragon_Tex[0]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 30, sh + sh / 0.94f, sw / 6, sh / 6), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objDragon_Scores[0] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 5;
                        Index = 0;
                        Case_Called = 7;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 4.6f, sh + sh / 0.94f, sw / 6, sh / 6), objDragon_Tex[1]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 4.6f, sh + sh / 0.94f, sw / 6, sh / 6), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objDragon_Scores[1] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 5;
                        Index = 1;
                        Case_Called = 7;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 2.48f, sh + sh / 0.94f, sw / 6, sh / 6), objDragon_Tex[2]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 2.48f, sh + sh / 0.94f, sw / 6, sh / 6), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objDragon_Scores[2] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 5;
                        Index = 2;
                        Case_Called = 7;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.7f, sh + sh / 0.94f, sw / 6, sh / 6), objDragon_Tex[3]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 1.7f, sh + sh / 0.94f, sw / 6, sh / 6), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objDragon_Scores[3] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 5;
                        Index = 3;
                        Case_Called = 7;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.29f, sh + sh / 0.94f, sw / 6, sh / 7), bonusTexture[0]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 1.29f, sh + sh / 0.94f, sw / 6, sh / 7), string.Empty, UnityEngine.GUIStyle.none))
                {
                    rect = new UnityEngine.Rect(sw / 1.29f, sh + sh / 0.94f, sw / 6, sh / 7);
                    bonusButtonClicked = true;
                    Index = 4;
                    Case_Called = 7;
                    canSellTheGift = false;
                }
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 10, sh + sh / 0.81f, sw / 6, sh / 6), "x" + objDragon_Scores[0].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 3.5f, sh + sh / 0.81f, sw / 6, sh / 6), "x" + objDragon_Scores[1].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 2.1f, sh + sh / 0.81f, sw / 6, sh / 6), "x" + objDragon_Scores[2].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 1.5f, sh + sh / 0.81f, sw / 6, sh / 6), "x" + objDragon_Scores[3].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 1.27f, sh + sh / 0.81f, sw / 2, sh / 6), "Bonus", small_font_style_prizes);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 5, sh + sh / 0.789f, sw / 1.5f, sh / 35), stroke_Line_Texture);
                // Row 8 uses the objHuntingHorn arrays, and its items sell for 5 coins each. The
                // header label is given the full screen width.
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 2.7f, sh + sh / 0.76f, sw / 1, sh / 6), "Princess Cap", small_font_style_prizes);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 30, sh + sh / 0.73f, sw / 6, sh / 6), objHuntingHorn_Tex[0]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 30, sh + sh / 0.73f, sw / 6, sh / 6), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objHuntingHorn_Scores[0] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 5;
                        Index = 0;
                        Case_Called = 8;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 4.6f, sh + sh / 0.73f, sw / 6, sh / 6), objHuntingHorn_Tex[1]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 4.6f, sh + sh / 0.73f, sw / 6, sh / 6), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objHuntingHorn_Scores[1] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 5;
                        Index = 1;
                        Case_Called = 8;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 2.48f, sh + sh / 0.73f, sw / 6, sh / 6), objHuntingHorn_Tex[2]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 2.48f, sh + sh / 0.73f, sw / 6, sh / 6), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objHuntingHorn_Scores[2] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 5;
                        Index = 2;
                        Case_Called = 8;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.7f, sh + sh / 0.73f, sw / 6, sh / 6), objHuntingHorn_Tex[3]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 1.7f, sh + sh / 0.73f, sw / 6, sh / 6), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objHuntingHorn_Scores[3] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 5;
                        Index = 3;
                        Case_Called = 8;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.29f, sh + sh / 0.73f, sw / 6, sh / 7), bonusTexture[0]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 1.29f, sh + sh / 0.73f, sw / 6, sh / 7), string.Empty, UnityEngine.GUIStyle.none))
                {
                    rect = new UnityEngine.Rect(sw / 1.29f, sh + sh / 0.73f, sw / 6, sh / 7);
                    bonusButtonClicked = true;
                    Index = 4;
                    Case_Called = 8;
                    canSellTheGift = false;
                }
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 10, sh + sh / 0.648f, sw / 6, sh / 6), "x" + objHuntingHorn_Scores[0].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 3.5f, sh + sh / 0.648f, sw / 6, sh / 6), "x" + objHuntingHorn_Scores[1].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 2.1f, sh + sh / 0.648f, sw / 6, sh / 6), "x" + objHuntingHorn_Scores[2].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 1.5f, sh + sh / 0.648f, sw / 6, sh / 6), "x" + objHuntingHorn_Scores[3].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 1.27f, sh + sh / 0.648f, sw / 2, sh / 6), "Bonus", small_font_style_prizes);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 5, sh + sh / 0.6345f, sw / 1.5f, sh / 35), stroke_Line_Texture);
                // Row 9 uses the objSword arrays. The first tile sells for 5 coins and the other
                // three for 6.
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 2.3f, sh + sh / 0.62f, sw / 2, sh / 6), "Gift", small_font_style_prizes);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 30, sh + sh / 0.595f, sw / 6, sh / 7), objSword_Tex[0]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 30, sh + sh / 0.595f, sw / 6, sh / 7), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objSword_Scores[0] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 5;
                        Index = 0;
                        Case_Called = 9;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 4.6f, sh + sh / 0.595f, sw / 6, sh / 7), objSword_Tex[1]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 4.6f, sh + sh / 0.595f, sw / 6, sh / 7), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objSword_Scores[1] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 6;
                        Index = 1;
                        Case_Called = 9;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 2.48f, sh + sh / 0.595f, sw / 6, sh / 7), objSword_Tex[2]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 2.48f, sh + sh / 0.595f, sw / 6, sh / 7), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objSword_Scores[2] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 6;
                        Index = 2;
                        Case_Called = 9;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.7f, sh + sh / 0.595f, sw / 6, sh / 7), objSword_Tex[3]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 1.7f, sh + sh / 0.595f, sw / 6, sh / 7), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objSword_Scores[3] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 6;
                        Index = 3;
                        Case_Called = 9;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.29f, sh + sh / 0.595f, sw / 6, sh / 7), bonusTexture[0]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 1.29f, sh + sh / 0.595f, sw / 6, sh / 7), string.Empty, UnityEngine.GUIStyle.none))
                {
                    rect = new UnityEngine.Rect(sw / 1.29f, sh + sh / 0.595f, sw / 6, sh / 7);
                    bonusButtonClicked = true;
                    Index = 4;
                    Case_Called = 9;
                    canSellTheGift = false;
                }
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 10, sh + sh / 0.54f, sw / 6, sh / 6), "x" + objSword_Scores[0].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 3.5f, sh + sh / 0.54f, sw / 6, sh / 6), "x" + objSword_Scores[1].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 2.1f, sh + sh / 0.54f, sw / 6, sh / 6), "x" + objSword_Scores[2].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 1.5f, sh + sh / 0.54f, sw / 6, sh / 6), "x" + objSword_Scores[3].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 1.27f, sh + sh / 0.54f, sw / 2, sh / 6), "Bonus", small_font_style_prizes);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 5, sh + sh / 0.53f, sw / 1.5f, sh / 35), stroke_Line_Texture);
                // Row 10 uses the objHelmet arrays, with the same 5-then-6 pricing as row 9.
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 2.3f, sh + sh / 0.52f, sw / 2, sh / 6), "Helmet", small_font_style_prizes);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 30, sh + sh / 0.504f, sw / 6, sh / 6), objHelmet_Tex[0]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 30, sh + sh / 0.504f, sw / 6, sh / 6), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objHelmet_Scores[0] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 5;
                        Index = 0;
                        Case_Called = 10;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 4.6f, sh + sh / 0.504f, sw / 6, sh / 6), objHelmet_Tex[1]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 4.6f, sh + sh / 0.504f, sw / 6, sh / 6), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objHelmet_Scores[1] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 6;
                        Index = 1;
                        Case_Called = 10;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 2.48f, sh + sh / 0.504f, sw / 6, sh / 6), objHelmet_Tex[2]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 2.48f, sh + sh / 0.504f, sw / 6, sh / 6), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objHelmet_Scores[2] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 6;
                        Index = 2;
                        Case_Called = 10;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.7f, sh + sh / 0.504f, sw / 6, sh / 6), objHelmet_Tex[3]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 1.7f, sh + sh / 0.504f, sw / 6, sh / 6), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objHelmet_Scores[3] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 6;
                        Index = 3;
                        Case_Called = 10;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.29f, sh + sh / 0.504f, sw / 6, sh / 7), bonusTexture[0]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 1.29f, sh + sh / 0.504f, sw / 6, sh / 7), string.Empty, UnityEngine.GUIStyle.none))
                {
                    rect = new UnityEngine.Rect(sw / 1.29f, sh + sh / 0.504f, sw / 6, sh / 7);
                    bonusButtonClicked = true;
                    Index = 4;
                    Case_Called = 10;
                    canSellTheGift = false;
                }
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 10, sh + sh / 0.462f, sw / 6, sh / 6), "x" + objHelmet_Scores[0].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 3.5f, sh + sh / 0.462f, sw / 6, sh / 6), "x" + objHelmet_Scores[1].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 2.1f, sh + sh / 0.462f, sw / 6, sh / 6), "x" + objHelmet_Scores[2].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 1.5f, sh + sh / 0.462f, sw / 6, sh / 6), "x" + objHelmet_Scores[3].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 1.27f, sh + sh / 0.462f, sw / 2, sh / 6), "Bonus", small_font_style_prizes);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 5, sh + sh / 0.455f, sw / 1.5f, sh / 35), stroke_Line_Texture);
                // Row 11 uses the objRing arrays, with the same 5-then-6 pricing. Its divider ends
                // at 3.5 × sh, the bottom of the scroll content.
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 2.3f, sh + sh / 0.448f, sw / 2, sh / 6), "Ring", small_font_style_prizes);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 30, sh + sh / 0.434f, sw / 6, sh / 7), objRing_Tex[0]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 30, sh + sh / 0.434f, sw / 6, sh / 7), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objRing_Scores[0] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 5;
                        Index = 0;
                        Case_Called = 11;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 4.6f, sh + sh / 0.434f, sw / 6, sh / 7), objRing_Tex[1]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 4.6f, sh + sh / 0.434f, sw / 6, sh / 7), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objRing_Scores[1] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 6;
                        Index = 1;
                        Case_Called = 11;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 2.48f, sh + sh / 0.434f, sw / 6, sh / 7), objRing_Tex[2]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 2.48f, sh + sh / 0.434f, sw / 6, sh / 7), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objRing_Scores[2] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 6;
                        Index = 2;
                        Case_Called = 11;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.7f, sh + sh / 0.434f, sw / 6, sh / 7), objRing_Tex[3]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 1.7f, sh + sh / 0.434f, sw / 6, sh / 7), string.Empty, UnityEngine.GUIStyle.none))
                {
                    if (objRing_Scores[3] > 0)
                    {
                        canSellTheGift = true;
                        coin_bonus = 6;
                        Index = 3;
                        Case_Called = 11;
                    }
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 1.29f, sh + sh / 0.434f, sw / 6, sh / 7), bonusTexture[0]);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 1.29f, sh + sh / 0.434f, sw / 6, sh / 7), string.Empty, UnityEngine.GUIStyle.none))
                {
                    rect = new UnityEngine.Rect(sw / 1.29f, sh + sh / 0.434f, sw / 6, sh / 7);
                    bonusButtonClicked = true;
                    Index = 4;
                    Case_Called = 11;
                    canSellTheGift = false;
                }
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 10, sh + sh / 0.405f, sw / 6, sh / 6), "x" + objRing_Scores[0].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 3.5f, sh + sh / 0.405f, sw / 6, sh / 6), "x" + objRing_Scores[1].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 2.1f, sh + sh / 0.405f, sw / 6, sh / 6), "x" + objRing_Scores[2].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 1.5f, sh + sh / 0.405f, sw / 6, sh / 6), "x" + objRing_Scores[3].ToString(), small_font_style_prizes);
                UnityEngine.GUI.Label(new UnityEngine.Rect(sw / 1.27f, sh + sh / 0.405f, sw / 2, sh / 6), "Bonus", small_font_style_prizes);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 5, sh + sh / 0.4f, sw / 1.5f, sh / 35), stroke_Line_Texture);
                // Ends the scroll view begun in whichever branch ran above. Everything after this
                // is in screen coordinates again.
                UnityEngine.GUI.EndScrollView();
                // Both branches draw the same back button at sh/1.13. Leaving the panel raises
                // ShowAds without a network check, restores the tap hint and notTouch, and clears
                // the bonus selection.
                if (canSellTheGift)
                {
                    UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 2.9f, sh / 1.13f, sw / 3, sh / 10), back_button);
                    if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 2.9f, sh / 1.13f, sw / 3, sh / 10), string.Empty, UnityEngine.GUIStyle.none))
                    {
                        CreateAdds();
                        if (!tap_here_renderer)
                        {
                            tapHere_ref.GetComponent<UnityEngine.Renderer>().enabled = true;
                            tap_here_renderer = true;
                        }
                        game_manager_ref.notTouch = true;
                        prizesButton_Clicked = false;
                        bonusButtonClicked = false;
                    }
                }
                else
                {
                    UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 2.9f, sh / 1.13f, sw / 3, sh / 10), back_button);
                    if (UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 2.9f, sh / 1.13f, sw / 3, sh / 10), string.Empty, UnityEngine.GUIStyle.none))
                    {
                        CreateAdds();
                        if (!tap_here_renderer)
                        {
                            tapHere_ref.GetComponent<UnityEngine.Renderer>().enabled = true;
                            tap_here_renderer = true;
                        }
                        game_manager_ref.notTouch = true;
                        prizesButton_Clicked = false;
                        bonusButtonClicked = false;
                    }
                }
            }
            // The sell control has no texture of its own; its hit area lies inside the description
            // strip's rectangle. Short-circuiting means the button is created only while a sale is
            // armed and the panel is open. The flag is cleared before selling, so one tap sells
            // one item.
            if (canSellTheGift && prizesButton_Clicked && UnityEngine.GUI.Button(new UnityEngine.Rect(sw / 1.75f, sh / 1.268f, sw / 5.3f, sh / 17), string.Empty, UnityEngine.GUIStyle.none))
            {
                canSellTheGift = false;
                SellTheObject(coin_bonus);
            }
            // Timer runs only on repaint events, normally once per drawn frame, because OnGUI also
            // runs for layout and input events and each extra call would add another deltaTime. It
            // keeps running while panels are open.
            if (coins_available < regen_limit && UnityEngine.Event.current.type == UnityEngine.EventType.Repaint)
            {
                Timer();
            }
            // The offline notice at the bottom of the screen, shown until the shared
            // wait_for_seconds passes 2.
            if (checkInternet)
            {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw / 12, sh / 1.1f, sw / 1.2f, sh / 20), internet_msg_texture);
                wait_for_seconds += UnityEngine.Time.deltaTime;
                if (wait_for_seconds > 2)
                {
                    wait_for_seconds = 0;
                    checkInternet = false;
                }
            }
        }
    }
    /// <summary>
    /// Advances the regeneration clock at 0.35 units per second. When the clock passes total_time
    /// it restarts at 0, discarding any overshoot, and one coin is added with sound 13. At one call
    /// per frame and a total_time of 30, that is about 85.7 seconds per coin. Once the balance
    /// reaches regen_limit, OnGUI stops calling this, and time_control keeps its value until then.
    /// </summary>
    public virtual void Timer()
    {
        time_control += UnityEngine.Time.deltaTime * 0.35f;
        if (time_control > total_time)
        {
            time_control = 0;
            coins_available++;
            StartCoroutine(sound_manager.Play_Respective_Sound(13));
        }
    }
    /// <summary>
    /// Credits the given coins and removes one item from the row chosen by Case_Called, at column
    /// Index; both are set by the last item tile tapped. A Case_Called outside 1 to 11 credits the
    /// coins without changing any count. Index must lie within the chosen array.
    /// </summary>
    public virtual void SellTheObject(int coins)
    {
        coins_available += coins;
        switch (Case_Called)
        {
            case 1:
                objMiniCastle_Scores[Index] = objMiniCastle_Scores[Index] - 1;
                break;
            case 2:
                objPrincesCap_Scores[Index] = objPrincesCap_Scores[Index] - 1;
                break;
            case 3:
                objHorse_Scores[Index] = objHorse_Scores[Index] - 1;
                break;
            case 4:
                objRegalChair_Scores[Index] = objRegalChair_Scores[Index] - 1;
                break;
            case 5:
                objBagOfGold_Scores[Index] = objBagOfGold_Scores[Index] - 1;
                break;
            case 6:
                objChalice_Scores[Index] = objChalice_Scores[Index] - 1;
                break;
            case 7:
                objDragon_Scores[Index] = objDragon_Scores[Index] - 1;
                break;
            case 8:
                objHuntingHorn_Scores[Index] = objHuntingHorn_Scores[Index] - 1;
                break;
            case 9:
                objSword_Scores[Index] = objSword_Scores[Index] - 1;
                break;
            case 10:
                objHelmet_Scores[Index] = objHelmet_Scores[Index] - 1;
                break;
            case 11:
                objRing_Scores[Index] = objRing_Scores[Index] - 1;
                break;
        }
    }
    /// <summary>
    /// Vibrates the device when a level is cleared; Handheld.Vibrate has an effect only on handheld
    /// platforms.
    /// </summary>
    public virtual void ForLevelUp()
    {
        UnityEngine.Handheld.Vibrate();
    }
    /// <summary>
    /// Sets ShowAds to 1 in PlayerPrefs and nothing else; no ad is shown by this class.
    /// </summary>
    public virtual void CreateAdds()
    {
        UnityEngine.PlayerPrefs.SetInt("ShowAds", 1);
    }
    /// <summary>
    /// Rebuilds the coins and gifts saved from a previous session. Each coin family has a count key
    /// plus numbered position and rotation keys: every numbered entry is instantiated from its
    /// prefab and its keys deleted, then the count key goes. Gifts are rebuilt from a saved name
    /// that selects an entry of gameobject_gift. Start calls this after clearing the scene's coins
    /// and gifts, so the saved set replaces them.
    /// </summary>
    public virtual void ReLoadSavedState()
    {
        if (UnityEngine.PlayerPrefs.HasKey("SmallGoldCoin_Count"))
        {
            counter = UnityEngine.PlayerPrefs.GetInt("SmallGoldCoin_Count");
            // The loop runs from the stored count down to 0 inclusive, so a stored value of N
            // restores N + 1 coins, indices N to 0. The deletions sit in the loop's iterator
            // section, so each entry's keys are removed right after its coin is created, and
            // counter ends at −1.
            for (; counter >= 0; UnityEngine.PlayerPrefs.DeleteKey("SmallGoldCoin_Position:" + counter), UnityEngine.PlayerPrefs.DeleteKey("SmallGoldCoin_Rotation:" + counter), counter--)
            {
                // PlayerPrefsX supplies the Vector3 and Quaternion readers, and the same key names
                // are used for the deletions in the iterator.
                UnityEngine.Object.Instantiate(gold_coin_prefab, PlayerPrefsX.GetVector3("SmallGoldCoin_Position:" + counter), PlayerPrefsX.GetQuaternion("SmallGoldCoin_Rotation:" + counter));
            }
            UnityEngine.PlayerPrefs.DeleteKey("SmallGoldCoin_Count");
        }
        // The silver coin family is rebuilt from bonus_coin_prefab with the same count-down
        // pattern.
        if (UnityEngine.PlayerPrefs.HasKey("Silver_Coin_Count"))
        {
            counter = UnityEngine.PlayerPrefs.GetInt("Silver_Coin_Count");
            for (; counter >= 0; UnityEngine.PlayerPrefs.DeleteKey("Silver_Coin_Position:" + counter), UnityEngine.PlayerPrefs.DeleteKey("Silver_Coin_Rotation:" + counter), counter--)
            {
                UnityEngine.Object.Instantiate(bonus_coin_prefab, PlayerPrefsX.GetVector3("Silver_Coin_Position:" + counter), PlayerPrefsX.GetQuaternion("Silver_Coin_Rotation:" + counter));
            }
            UnityEngine.PlayerPrefs.DeleteKey("Silver_Coin_Count");
        }
        // The XP15 coin family is rebuilt from bonusxp15_coin_prefab.
        if (UnityEngine.PlayerPrefs.HasKey("XP15_Coin_Count"))
        {
            counter = UnityEngine.PlayerPrefs.GetInt("XP15_Coin_Count");
            for (; counter >= 0; UnityEngine.PlayerPrefs.DeleteKey("XP15_Coin_Position:" + counter), UnityEngine.PlayerPrefs.DeleteKey("XP15_Coin_Rotation:" + counter), counter--)
            {
                UnityEngine.Object.Instantiate(bonusxp15_coin_prefab, PlayerPrefsX.GetVector3("XP15_Coin_Position:" + counter), PlayerPrefsX.GetQuaternion("XP15_Coin_Rotation:" + counter));
            }
            UnityEngine.PlayerPrefs.DeleteKey("XP15_Coin_Count");
        }
        // The XP30 coin family is rebuilt from bonusxp30_coin_prefab.
        if (UnityEngine.PlayerPrefs.HasKey("XP30_Coin_Count"))
        {
            counter = UnityEngine.PlayerPrefs.GetInt("XP30_Coin_Count");
            for (; counter >= 0; UnityEngine.PlayerPrefs.DeleteKey("XP30_Coin_Position:" + counter), UnityEngine.PlayerPrefs.DeleteKey("XP30_Coin_Rotation:" + counter), counter--)
            {
                UnityEngine.Object.Instantiate(bonusxp30_coin_prefab, PlayerPrefsX.GetVector3("XP30_Coin_Position:" + counter), PlayerPrefsX.GetQuaternion("XP30_Coin_Rotation:" + counter));
            }
            UnityEngine.PlayerPrefs.DeleteKey("XP30_Coin_Count");
        }
        // The coin-gift family is rebuilt from coin_gift_coin_prefab.
        if (UnityEngine.PlayerPrefs.HasKey("CoinGift_Coin_Count"))
        {
            counter = UnityEngine.PlayerPrefs.GetInt("CoinGift_Coin_Count");
            for (; counter >= 0; UnityEngine.PlayerPrefs.DeleteKey("CoinGift_Coin_Position:" + counter), UnityEngine.PlayerPrefs.DeleteKey("CoinGift_Coin_Rotation:" + counter), counter--)
            {
                UnityEngine.Object.Instantiate(coin_gift_coin_prefab, PlayerPrefsX.GetVector3("CoinGift_Coin_Position:" + counter), PlayerPrefsX.GetQuaternion("CoinGift_Coin_Rotation:" + counter));
            }
            UnityEngine.PlayerPrefs.DeleteKey("CoinGift_Coin_Count");
        }
        // The coin-shower family is rebuilt from coin_shower_coin_prefab.
        if (UnityEngine.PlayerPrefs.HasKey("CoinShower_Coin_Count"))
        {
            counter = UnityEngine.PlayerPrefs.GetInt("CoinShower_Coin_Count");
            for (; counter >= 0; UnityEngine.PlayerPrefs.DeleteKey("CoinShower_Coin_Position:" + counter), UnityEngine.PlayerPrefs.DeleteKey("CoinShower_Coin_Rotation:" + counter), counter--)
            {
                UnityEngine.Object.Instantiate(coin_shower_coin_prefab, PlayerPrefsX.GetVector3("CoinShower_Coin_Position:" + counter), PlayerPrefsX.GetQuaternion("CoinShower_Coin_Rotation:" + counter));
            }
            UnityEngine.PlayerPrefs.DeleteKey("CoinShower_Coin_Count");
        }
        // The coin-walls family is rebuilt from coin_walls_coin_prefab.
        if (UnityEngine.PlayerPrefs.HasKey("CoinWalls_Coin_Count"))
        {
            counter = UnityEngine.PlayerPrefs.GetInt("CoinWalls_Coin_Count");
            for (; counter >= 0; UnityEngine.PlayerPrefs.DeleteKey("CoinWalls_Coin_Position:" + counter), UnityEngine.PlayerPrefs.DeleteKey("CoinWalls_Coin_Rotation:" + counter), counter--)
            {
                UnityEngine.Object.Instantiate(coin_walls_coin_prefab, PlayerPrefsX.GetVector3("CoinWalls_Coin_Position:" + counter), PlayerPrefsX.GetQuaternion("CoinWalls_Coin_Rotation:" + counter));
            }
            UnityEngine.PlayerPrefs.DeleteKey("CoinWalls_Coin_Count");
        }
        // The giant coin family is rebuilt from gaint_coin_prefab, the same prefab the level-up
        // prize at index 2 spawns.
        if (UnityEngine.PlayerPrefs.HasKey("GiantCoin_Coin_Count"))
        {
            counter = UnityEngine.PlayerPrefs.GetInt("GiantCoin_Coin_Count");
            for (; counter >= 0; UnityEngine.PlayerPrefs.DeleteKey("GiantCoin_Coin_Position:" + counter), UnityEngine.PlayerPrefs.DeleteKey("GiantCoin_Coin_Rotation:" + counter), counter--)
            {
                UnityEngine.Object.Instantiate(gaint_coin_prefab, PlayerPrefsX.GetVector3("GiantCoin_Coin_Position:" + counter), PlayerPrefsX.GetQuaternion("GiantCoin_Coin_Rotation:" + counter));
            }
            UnityEngine.PlayerPrefs.DeleteKey("GiantCoin_Coin_Count");
        }
        // Gifts are stored as a count key plus gift_name and gift_Position entries and restored
        // from the count down to 0 inclusive. No rotation is read, so every gift comes back with
        // identity rotation.
        if (UnityEngine.PlayerPrefs.HasKey("Count_gift"))
        {
            counter = UnityEngine.PlayerPrefs.GetInt("Count_gift");
            while (counter >= 0)
            {
                // Names are accepted with or without the "(Clone)" suffix Unity appends to
                // instantiated objects, so a gift saved after an earlier restore still matches. An
                // unknown name spawns nothing, and its position key is still deleted.
                string text = UnityEngine.PlayerPrefs.GetString("gift_name" + counter);
                // Index map into gameobject_gift: 0–3 rings, 4–7 bags of gold, 8–11 chalices,
                // 12–15 dragons, 16–19 helmets, 20–23 hunting horns, 24–27 mini castles, 28–31
                // princes caps, 32–35 regal chairs, 36–39 swords, 40–43 horses. The inspector
                // array must follow this order, including each group's colour order. Rings run
                // red, blue, green, pink.
                if (text == "RedRing" || text == "RedRing(Clone)")
                {
                    UnityEngine.Object.Instantiate(gameobject_gift[0], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                }
                else
                {
                    if (text == "BlueRing" || text == "BlueRing(Clone)")
                    {
                        UnityEngine.Object.Instantiate(gameobject_gift[1], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                    }
                    else
                    {
                        if (text == "GreenRing" || text == "GreenRing(Clone)")
                        {
                            UnityEngine.Object.Instantiate(gameobject_gift[2], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                        }
                        else
                        {
                            if (text == "PinkRing" || text == "PinkRing(Clone)")
                            {
                                UnityEngine.Object.Instantiate(gameobject_gift[3], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                            }
                            else
                            {
                                // Bags of gold run blue, green, red, pink.
                                if (text == "BlueBagOfGold" || text == "BlueBagOfGold(Clone)")
                                {
                                    UnityEngine.Object.Instantiate(gameobject_gift[4], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                }
                                else
                                {
                                    if (text == "GreenBagOfGold" || text == "GreenBagOfGold(Clone)")
                                    {
                                        UnityEngine.Object.Instantiate(gameobject_gift[5], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                    }
                                    else
                                    {
                                        if (text == "RedBagOfGold" || text == "RedBagOfGold(Clone)")
                                        {
                                            UnityEngine.Object.Instantiate(gameobject_gift[6], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                        }
                                        else
                                        {
                                            if (text == "PinkBagOfGold" || text == "PinkBagOfGold(Clone)")
                                            {
                                                UnityEngine.Object.Instantiate(gameobject_gift[7], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                            }
                                            else
                                            {
                                                // Chalices run blue, red, green, pink.
                                                if (text == "BlueChalice" || text == "BlueChalice(Clone)")
                                                {
                                                    UnityEngine.Object.Instantiate(gameobject_gift[8], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                                }
                                                else
                                                {
                                                    if (text == "RedChalice" || text == "RedChalice(Clone)")
                                                    {
                                                        UnityEngine.Object.Instantiate(gameobject_gift[9], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                                    }
                                                    else
                                                    {
                                                        if (text == "GreenChalice" || text == "GreenChalice(Clone)")
                                                        {
                                                            UnityEngine.Object.Instantiate(gameobject_gift[10], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                                        }
                                                        else
                                                        {
                                                            if (text == "PinkChalice" || text == "PinkChalice(Clone)")
                                                            {
                                                                UnityEngine.Object.Instantiate(gameobject_gift[11], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                                            }
                                                            else
                                                            {
                                                                // Dragons run blue, red, green, pink.
                                                                if (text == "BlueDragon" || text == "BlueDragon(Clone)")
                                                                {
                                                                    UnityEngine.Object.Instantiate(gameobject_gift[12], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                                                }
                                                                else
                                                                {
                                                                    if (text == "RedDragon" || text == "RedDragon(Clone)")
                                                                    {
                                                                        UnityEngine.Object.Instantiate(gameobject_gift[13], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (text == "GreenDragon" || text == "GreenDragon(Clone)")
                                                                        {
                                                                            UnityEngine.Object.Instantiate(gameobject_gift[14], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (text == "PinkDragon" || text == "PinkDragon(Clone)")
                                                                            {
                                                                                UnityEngine.Object.Instantiate(gameobject_gift[15], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                                                            }
                                                                            else
                                                                            {
                                                                                // Helmets run blue, red, green, pink.
                                                                                if (text == "BlueHelmet" || text == "BlueHelmet(Clone)")
                                                                                {
                                                                                    UnityEngine.Object.Instantiate(gameobject_gift[16], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (text == "RedHelmet" || text == "RedHelmet(Clone)")
                                                                                    {
                                                                                        UnityEngine.Object.Instantiate(gameobject_gift[17], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (text == "GreenHelmet" || text == "GreenHelmet(Clone)")
                                                                                        {
                                                                                            UnityEngine.Object.Instantiate(gameobject_gift[18], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            if (text == "PinkHelmet" || text == "PinkHelmet(Clone)")
                                                                                            {
                                                                                                UnityEngine.Object.Instantiate(gameobject_gift[19], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                // Hunting horns run blue, green, red, pink.
                                                                                                if (text == "BlueHuntingHorn" || text == "BlueHuntingHorn(Clone)")
                                                                                                {
                                                                                                    UnityEngine.Object.Instantiate(gameobject_gift[20], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    if (text == "GreenHuntingHorn" || text == "GreenHuntingHorn(Clone)")
                                                                                                    {
                                                                                                        UnityEngine.Object.Instantiate(gameobject_gift[21], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        if (text == "RedHuntingHorn" || text == "RedHuntingHorn(Clone)")
                                                                                                        {
                                                                                                            UnityEngine.Object.Instantiate(gameobject_gift[22], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            if (text == "PinkHuntingHorn" || text == "PinkHuntingHorn(Clone)")
                                                                                                            {
                                                                                                                UnityEngine.Object.Instantiate(gameobject_gift[23], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                                                                                            }
                                                                                                            else
                                                                                                            {
                                                                                                                // Mini castles run blue, red, green, pink.
                                                                                                                if (text == "BlueMiniCastle" || text == "BlueMiniCastle(Clone)")
                                                                                                                {
                                                                                                                    UnityEngine.Object.Instantiate(gameobject_gift[24], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                                                                                                }
                                                                                                                else
                                                                                                                {
                                                                                                                    if (text == "RedMiniCastle" || text == "RedMiniCastle(Clone)")
                                                                                                                    {
                                                                                                                        UnityEngine.Object.Instantiate(gameobject_gift[25], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                                                                                                    }
                                                                                                                    else
                                                                                                                    {
                                                                                                                        if (text == "GreenMiniCastle" || text == "GreenMiniCastle(Clone)")
                                                                                                                        {
                                                                                                                            UnityEngine.Object.Instantiate(gameobject_gift[26], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                                                                                                        }
                                                                                                                        else
                                                                                                                        {
                                                                                                                            if (text == "PinkMiniCastle" || text == "PinkMiniCastle(Clone)")
                                                                                                                            {
                                                                                                                                UnityEngine.Object.Instantiate(gameobject_gift[27], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                                                                                                            }
                                                                                                                            else
                                                                                                                            {
                                                                                                                                // Princes caps run blue, green, red, pink.
                                                                                                                                if (text == "BluePrincesCap" || text == "BluePrincesCap(Clone)")
                                                                                                                                {
                                                                                                                                    UnityEngine.Object.Instantiate(gameobject_gift[28], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                                                                                                                }
                                                                                                                                else
                                                                                                                                {
                                                                                                                                    if (text == "GreenPrincesCap" || text == "GreenPrincesCap(Clone)")
                                                                                                                                    {
                                                                                                                                        UnityEngine.Object.Instantiate(gameobject_gift[29], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                                                                                                                    }
                                                                                                                                    else
                                                                                                                                    {
                                                                                                                                        if (text == "RedPrincesCap" || text == "RedPrincesCap(Clone)")
                                                                                                                                        {
                                                                                                                                            UnityEngine.Object.Instantiate(gameobject_gift[30], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                                                                                                                        }
                                                                                                                                        else
                                                                                                                                        {
                                                                                                                                            if (text == "PinkPrincesCap" || text == "PinkPrincesCap(Clone)")
                                                                                                                                            {
                                                                                                                                                UnityEngine.Object.Instantiate(gameobject_gift[31], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                                                                                                                            }
                                                                                                                                            else
                                                                                                                                            {
                                                                                                                                                // Regal chairs run blue, green, red, pink.
                                                                                                                                                if (text == "BlueRegalChair" || text == "BlueRegalChair(Clone)")
                                                                                                                                                {
                                                                                                                                                    UnityEngine.Object.Instantiate(gameobject_gift[32], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                                                                                                                                }
                                                                                                                                                else
                                                                                                                                                {
                                                                                                                                                    if (text == "GreenRegalChair" || text == "GreenRegalChair(Clone)")
                                                                                                                                                    {
                                                                                                                                                        UnityEngine.Object.Instantiate(gameobject_gift[33], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                                                                                                                                    }
                                                                                                                                                    else
                                                                                                                                                    {
                                                                                                                                                        if (text == "RedRegalChair" || text == "RedRegalChair(Clone)")
                                                                                                                                                        {
                                                                                                                                                            UnityEngine.Object.Instantiate(gameobject_gift[34], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                                                                                                                                        }
                                                                                                                                                        else
                                                                                                                                                        {
                                                                                                                                                            if (text == "PinkRegalChair" || text == "PinkRegalChair(Clone)")
                                                                                                                                                            {
                                                                                                                                                                UnityEngine.Object.Instantiate(gameobject_gift[35], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                                                                                                                                            }
                                                                                                                                                            else
                                                                                                                                                            {
                                                                                                                                                                // Swords run blue, green, red, pink.
                                                                                                                                                                if (text == "BlueSword" || text == "BlueSword(Clone)")
                                                                                                                                                                {
                                                                                                                                                                    UnityEngine.Object.Instantiate(gameobject_gift[36], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                                                                                                                                                }
                                                                                                                                                                else
                                                                                                                                                                {
                                                                                                                                                                    if (text == "GreenSword" || text == "GreenSword(Clone)")
                                                                                                                                                                    {
                                                                                                                                                                        UnityEngine.Object.Instantiate(gameobject_gift[37], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                                                                                                                                                    }
                                                                                                                                                                    else
                                                                                                                                                                    {
                                                                                                                                                                        if (text == "RedSword" || text == "RedSword(Clone)")
                                                                                                                                                                        {
                                                                                                                                                                            UnityEngine.Object.Instantiate(gameobject_gift[38], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                                                                                                                                                        }
                                                                                                                                                                        else
                                                                                                                                                                        {
                                                                                                                                                                            if (text == "PinkSword" || text == "PinkSword(Clone)")
                                                                                                                                                                            {
                                                                                                                                                                                UnityEngine.Object.Instantiate(gameobject_gift[39], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                                                                                                                                                            }
                                                                                                                                                                            else
                                                                                                                                                                            {
                                                                                                                                                                                // Horses run blue, red, green, pink; PinkHorse at
                                                                                                                                                                                // index 43 is the last entry gameobject_gift needs.
                                                                                                                                                                                if (text == "BlueHorse" || text == "BlueHorse(Clone)")
                                                                                                                                                                                {
                                                                                                                                                                                    UnityEngine.Object.Instantiate(gameobject_gift[40], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                                                                                                                                                                }
                                                                                                                                                                                else
                                                                                                                                                                                {
                                                                                                                                                                                    if (text == "RedHorse" || text == "RedHorse(Clone)")
                                                                                                                                                                                    {
                                                                                                                                                                                        UnityEngine.Object.Instantiate(gameobject_gift[41], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                                                                                                                                                                    }
                                                                                                                                                                                    else
                                                                                                                                                                                    {
                                                                                                                                                                                        if (text == "GreenHorse" || text == "GreenHorse(Clone)")
                                                                                                                                                                                        {
                                                                                                                                                                                            UnityEngine.Object.Instantiate(gameobject_gift[42], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                                                                                                                                                                        }
                                                                                                                                                                                        else
                                                                                                                                                                                        {
                                                                                                                                                                                            if (text == "PinkHorse" || text == "PinkHorse(Clone)")
                                                                                                                                                                                            {
                                                                                                                                                                                                UnityEngine.Object.Instantiate(gameobject_gift[43], PlayerPrefsX.GetVector3("gift_Position:" + counter), UnityEngine.Quaternion.identity);
                                                                                                                                                                                            }
                                                                                                                                                                                        }
                                                                                                                                                                                    }
                                                                                                                                                                                }
                                                                                                                                                                            }
                                                                                                                                                                        }
                                                                                                                                                                    }
                                                                                                                                                                }
                                                                                                                                                            }
                                                                                                                                                        }
                                                                                                                                                    }
                                                                                                                                                }
                                                                                                                                            }
                                                                                                                                        }
                                                                                                                                    }
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Only the position key is removed for each gift; then the counter steps down to
                // the next saved entry.
                UnityEngine.PlayerPrefs.DeleteKey("gift_Position:" + counter);
                counter--;
            }
            // The count key goes last, after every numbered gift has been handled.
            UnityEngine.PlayerPrefs.DeleteKey("Count_gift");
        }
    }
    public virtual void Main()
    {
    }
}
