// Does Unity's part and no more: the game's three scenes, with the objects, tags, layers, prefabs
// and inspector values that the scripts read. Art is a blank placeholder named after its field.
//
// The board, in the game's own coordinates (x across, z up the board, y up from it): the table spans
// x -12..12, z -18..42; the tray (z -24..-18) lies in front of it, with a pit under it and one at each
// side. The pusher's front face strokes between z -18.5 and -6.5, and the drop slots lie over that
// strip at z -10, so its next stroke shoves a dropped coin into the tray. The camera looks straight
// down at (0, 5): a 640 x 960 screen shows x -24..24, z -31..41.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Registers a build action for each of the three scenes with Engine, which runs it when that scene
/// loads. The first two scenes hold one object with one script each. GamePlay first makes prefabs
/// that stay out of the scene, then adds the board's objects, then hands them, the prefabs and the
/// shared sound, walls and popup objects to GameManager, GUIManager and Coin_Donater through their
/// public fields. Blanks fills those scripts' art, style and number-array fields by reflection, so
/// their OnGUI code finds a named object instead of null.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// 44 names, each a colour followed by a kind that starts at the name's second capital letter;
    /// the 44 matches the prize texture count passed to Blanks below.
    /// </summary>
    public static readonly string[] GiftNames =
    {
        "RedRing", "BlueRing", "GreenRing", "PinkRing", "BlueBagOfGold", "GreenBagOfGold", "RedBagOfGold", "PinkBagOfGold",
        "BlueChalice", "RedChalice", "GreenChalice", "PinkChalice", "BlueDragon", "RedDragon", "GreenDragon", "PinkDragon",
        "BlueHelmet", "RedHelmet", "GreenHelmet", "PinkHelmet", "BlueHuntingHorn", "GreenHuntingHorn", "RedHuntingHorn", "PinkHuntingHorn",
        "BlueMiniCastle", "RedMiniCastle", "GreenMiniCastle", "PinkMiniCastle", "BluePrincesCap", "GreenPrincesCap", "RedPrincesCap", "PinkPrincesCap",
        "BlueRegalChair", "GreenRegalChair", "RedRegalChair", "PinkRegalChair", "BlueSword", "GreenSword", "RedSword", "PinkSword",
        "BlueHorse", "RedHorse", "GreenHorse", "PinkHorse"
    };

    // The layer of each kind of gift, from 8.
    static readonly string[] GiftKinds =
    {
        "MiniCastle", "PrincesCap", "Horse", "RegalChair", "BagOfGold", "Chalice", "Dragon", "HuntingHorn", "Sword", "Helmet", "Ring"
    };

    /// <summary>
    /// The names given here are the ones Engine.Boot and a level request must use; each action runs
    /// only when its scene is loaded.
    /// </summary>
    public static void Register()
    {
        Engine.Register("0_Splash", () => Engine.Add(new GameObject("Splash")).AddComponent<LoadLoading>());
        Engine.Register("1_LoadingScreen", () => Engine.Add(new GameObject("LoadingScreen")).AddComponent<LoadGamePlay>());
        Engine.Register("2_GamePlay", GamePlay);
    }

    /// <summary>
    /// Goes through Engine.Add, so it only makes sense while a scene is being built; the object's
    /// scripts wake after the build finishes.
    /// </summary>
    static GameObject Add(string name, float x, float y, float z)
    {
        GameObject go = Engine.Add(new GameObject(name));
        go.transform.position = new Vector3(x, y, z);
        return go;
    }

    /// <summary>
    /// The size is the full extent along x, y and z around the object's position, so a box 24 wide
    /// at x 0 covers x -12..12.
    /// </summary>
    static Collider Box(GameObject go, float width, float height, float depth, bool trigger)
    {
        Collider box = go.AddComponent<Collider>();
        box.size = new Vector3(width, height, depth);
        box.isTrigger = trigger;
        return box;
    }

    // A prefab: kept out of the scene, copied into it by Instantiate.
    static GameObject Piece(string name, string tag, int layer, PhysicMaterial material)
    {
        GameObject go = new GameObject(name);
        go.tag = tag;
        go.layer = layer;
        go.AddComponent<Rigidbody>();
        Collider box = go.AddComponent<Collider>();
        // Every piece, whether coin, gift or big coin, gets the same 1.5 x 0.3 x 1.5 box and the
        // material passed in.
        box.size = new Vector3(1.5f, 0.3f, 1.5f);
        box.material = material;
        return go;
    }

    static GameObject Popup(string name, bool animated)
    {
        // Popups sit at the origin; the texture is a blank named after the popup, which is the
        // name Engine lists among what is shown.
        GameObject go = Add(name, 0, 0, 0);
        go.AddComponent<GUITexture>().texture = new Texture2D(name);
        if (animated)
        {
            // Only animated popups get an Animation and the StopAnimation script alongside it.
            go.AddComponent<Animation>();
            go.AddComponent<StopAnimation>();
        }
        // Starts inactive, so Engine's load does not wake it and it is not listed on screen until
        // it is switched on.
        go.active = false;
        return go;
    }

    static void GamePlay()
    {
        PhysicMaterial coinMaterial = new PhysicMaterial("Coin");
        // The gold coin prefab is reused below as GameManager's two coins, GUIManager's gold coin
        // and Coin_Donater's GoldCoin.
        GameObject gold = Piece("Gold_Coin_FinalNew", "Coin", 0, coinMaterial);
        // Order matters: indices 0 to 6 are handed to GUIManager's named prefab fields below, and
        // index 0 also becomes Coin_Donater's SilverBigCoin.
        GameObject[] specials =
        {
            Piece("BonusCoin", "BonusCoin", 0, coinMaterial), Piece("BonusXp15", "BonusXP15", 0, coinMaterial),
            Piece("BonusXp30", "BonusXp30", 0, coinMaterial), Piece("CoinGift", "CoinGift", 0, coinMaterial),
            Piece("CoinShower", "CoinShower", 0, coinMaterial), Piece("CoinWalls", "CoinWalls", 0, coinMaterial),
            Piece("GiantCoin", "GiantCoin", 0, coinMaterial)
        };
        GameObject[] gifts = new GameObject[GiftNames.Length];
        for (int i = 0; i < gifts.Length; i++)
        {
            // IndexOfAny starts at 1, skipping the colour's own capital. For "BlueBagOfGold" the
            // next capital is at 4, which gives "BagOfGold"; for "RedRing" it is at 3, which gives
            // "Ring".
            string kind = GiftNames[i].Substring(GiftNames[i].IndexOfAny("ABCDEFGHIJKLMNOPQRSTUVWXYZ".ToCharArray(), 1));
            // Ring is GiftKinds[10], so it gets layer 18, and MiniCastle gets layer 8. All eleven
            // kinds in GiftNames appear in GiftKinds, so the layers run from 8 to 18; a kind that
            // is not listed would get -1 and layer 7.
            gifts[i] = Piece(GiftNames[i], "gift", 8 + Array.IndexOf(GiftKinds, kind), coinMaterial);
        }
        // Like the prefabs, both effects are made without Engine.Add, so they stay out of the
        // scene.
        GameObject prizesEffect = new GameObject("PrizesEffect");
        GameObject levelUpEffect = new GameObject("LevelUpEffect");
        levelUpEffect.transform.position = new Vector3(0, 15, 0);

        // An orthographic size of 36 is half the visible height. Around z 5 that shows -31..41,
        // and the 640 x 960 screen then shows 72 * 640 / 960 = 48 units across.
        Add("Main Camera", 0, 50, 5).AddComponent<Camera>().orthographicSize = 36;
        GameObject board = Add("Board", 0, 0, 12);
        GameObject walls = Add("Walls", 0, 0, 12);
        // This one Animation is given to both GUIManager and Coin_Donater below.
        Animation wallsAnimation = walls.AddComponent<Animation>();
        wallsAnimation.length = 20;

        SoundManager sounds = Add("SoundManager", 0, 0, 0).AddComponent<SoundManager>();
        // Each public instance field declared on SoundManager itself gets an AudioSource on its
        // own object named after the field, so every such field must accept an AudioSource or
        // SetValue throws.
        foreach (FieldInfo field in typeof(SoundManager).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            field.SetValue(sounds, Add(field.Name, 0, 0, 0).AddComponent<AudioSource>());
        }

        GameObject[] slots = new GameObject[5];
        for (int i = 0; i < slots.Length; i++)
        {
            // Slot x values are -8, -4, 0, 4 and 8; each is 3.5 wide, which leaves gaps of 0.5
            // between them.
            slots[i] = Add("Top-" + (i + 1), -8 + 4 * i, 20, -10);
            slots[i].tag = "Instantiate_Position";
            Box(slots[i], 3.5f, 1, 3, false);
            slots[i].AddComponent<Renderer>();
        }

        // Its 10-deep box around z -13.5 spans -18.5..-8.5, so the front face starts at -18.5, the
        // tray end of its stroke.
        GameObject pusher = Add("Pusher", 0, 0.5f, -13.5f);
        // Kinematic, as in Unity: forces and collisions do not move it.
        pusher.AddComponent<Rigidbody>().isKinematic = true;
        Box(pusher, 24, 1, 10, false);
        Pusher pusherScript = pusher.AddComponent<Pusher>();
        Add("Dozer", 0, 1, 23).AddComponent<Dozer>();

        // A 24 x 2 x 60 box around (0, -1, 12) spans x -12..12, y -2..0 and z -18..42, with its
        // top at y 0, where the loose coins are placed.
        GameObject table = Add("Table", 0, -1, 12);
        Box(table, 24, 2, 60, false);
        ChangeMaterialOnCoin friction = table.AddComponent<ChangeMaterialOnCoin>();
        friction.materials = new PhysicMaterial("Table");
        friction.coin_materials = coinMaterial;

        GameObject coinPopup = Popup("coin_popup", true);
        GameObject prizesPopup = Popup("prizes_popup", true);
        GameObject levelUpPopup = Popup("level_up_popup", false);

        GameManager game = Add("GameManager", 0, 0, 0).AddComponent<GameManager>();
        GUIManager gui = Add("GUIManager", 0, 0, 0).AddComponent<GUIManager>();
        GameSaver saver = Add("GameSaver", 0, 0, 0).AddComponent<GameSaver>();
        saver.gui_manager_ref = gui;
        saver.enabled = false;

        // The pits come before the tray: what falls through the tray lands in the pit under it.
        Coin_Destroyer pit = null;
        // The front pit (x 0) is built last, so pit is left holding it when it is given to
        // Coin_Donater. The side pits, 8 wide around x ±16 and 84 deep around z 12, cover x 12..20
        // and -20..-12 along z -30..54.
        foreach (float x in new float[] { -16, 16, 0 })
        {
            GameObject box = Add(x == 0 ? "PitFront" : "PitSide", x, -3, x == 0 ? -21 : 12);
            Box(box, x == 0 ? 24 : 8, 2, x == 0 ? 6 : 84, false);
            pit = box.AddComponent<Coin_Destroyer>();
            pit.GUI_Manager_ref = gui;
        }
        GameObject tray = Add("Tray", 0, -2, -21);
        // The tray is the only trigger box in this scene; the slots, pusher, table and pits are
        // all solid.
        Box(tray, 24, 2, 6, true);
        Coin_Donater donater = tray.AddComponent<Coin_Donater>();
        Add("AppStore", 0, 0, 0).AddComponent<AppStore>();

        for (int i = 0; i < 6; i++)
        {
            // These six coins go straight into the scene through Engine.Add, unlike the gold
            // prefab. They sit at x -7.5 to 7.5 in steps of 3, with z cycling through 12, 14 and
            // 16.
            Engine.Add(Piece("Gold_Coin_FinalNew", "Coin", 0, coinMaterial)).transform.position = new Vector3(-7.5f + 3 * i, 0, 12 + 2 * (i % 3));
        }

        // Both entries are the same prefab.
        game.coin = new GameObject[] { gold, gold };
        game.tapHere_ref = slots[0];
        game.tapHere_Obj_1 = slots[0];
        game.tapHere_Obj_2 = slots[1];
        game.tapHere_Obj_3 = slots[2];
        game.tapHere_Obj_4 = slots[3];
        game.tapHere_Obj_5 = slots[4];
        game.GUI_Manager_ref = gui;
        game.sound_manager = sounds;

        // Sizes apply only to the named array fields; every other array gets 4 entries.
        Blanks(gui, new Dictionary<string, int> { { "prizes_Text_Texture", 44 }, { "bonus_Text_texture", 11 }, { "bonusTexture", 2 }, { "level_up_prize", 5 } });
        gui.model = board;
        gui.gold_coin_prefab = gold;
        gui.GoldCoin = gold;
        gui.bonus_coin_prefab = specials[0];
        gui.bonusxp15_coin_prefab = specials[1];
        gui.bonusxp30_coin_prefab = specials[2];
        gui.coin_gift_coin_prefab = specials[3];
        gui.coin_shower_coin_prefab = specials[4];
        gui.coin_walls_coin_prefab = specials[5];
        gui.gaint_coin_prefab = specials[6];
        gui.runTimeSpecialCoins = specials;
        gui.gameobject_gift = gifts;
        gui.tapHere_ref = slots[0];
        gui.tapHere_Obj_1 = slots[0];
        gui.tapHere_Obj_2 = slots[1];
        gui.tapHere_Obj_3 = slots[2];
        gui.tapHere_Obj_4 = slots[3];
        gui.tapHere_Obj_5 = slots[4];
        gui.particle_effect_level_up = levelUpEffect;
        gui.pusher_dozer_ref = pusherScript;
        gui.game_manager_ref = game;
        gui.gameSaver_ref = saver;
        gui.animation_of_walls = wallsAnimation;
        gui.level_up_GameObject = levelUpPopup;
        gui.sound_manager = sounds;
        gui.coin_material = coinMaterial;

        // With no sizes given, every int array and art array on Coin_Donater gets 4 entries.
        Blanks(donater, new Dictionary<string, int>());
        donater.runtimeGiftsInstantiate = gifts;
        donater.runtimeSpecalCoins = specials;
        // A prefab of its own that only Coin_Donater receives.
        donater.bigGoldCoin = Piece("BigGoldCoin", "BigGoldCoin", 0, coinMaterial);
        donater.SilverBigCoin = specials[0];
        donater.GoldCoin = gold;
        donater.prizes_effect = prizesEffect;
        donater.prizes_gameObject = prizesPopup;
        donater.coin_popup = coinPopup;
        donater.model = board;
        donater.GUI_Manager_ref = gui;
        donater.animation_of_walls = wallsAnimation;
        donater.sound_manager = sounds;
        donater.objCoinDestroyer = pit;
    }

    // Blank art named after its fields; int arrays of 4 and art arrays of 4 unless sized otherwise.
    static void Blanks(object script, Dictionary<string, int> sizes)
    {
        // DeclaredOnly skips inherited fields; fields of any type not tested below are left as
        // they are.
        foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            int size;
            if (!sizes.TryGetValue(field.Name, out size))
            {
                size = 4;
            }
            Type type = field.FieldType;
            if (type == typeof(Texture2D) || type == typeof(Texture))
            {
                field.SetValue(script, new Texture2D(field.Name));
            }
            else if (type == typeof(Font))
            {
                field.SetValue(script, new Font(field.Name));
            }
            else if (type == typeof(GUIStyle))
            {
                field.SetValue(script, new GUIStyle());
            }
            else if (type == typeof(GUISkin))
            {
                field.SetValue(script, new GUISkin());
            }
            else if (type == typeof(int[]))
            {
                field.SetValue(script, new int[size]);
            }
            else if (type == typeof(Texture[]) || type == typeof(Texture2D[]))
            {
                // The array takes the field's own element type, so a Texture2D[] field gets a
                // Texture2D[] and SetValue accepts it. Its entries are named after the field plus
                // an index, such as "bonusTexture0" and "bonusTexture1".
                Array art = Array.CreateInstance(type.GetElementType(), size);
                for (int i = 0; i < size; i++)
                {
                    art.SetValue(new Texture2D(field.Name + i), i);
                }
                field.SetValue(script, art);
            }
        }
    }
}
