/*
 * Destroys every object that collides with this one, flags gift-tagged hits, and adds a random
 * 0.5–1.5 to the GUI manager's shake meter.
 */
using System;
using UnityEngine;

[Serializable]
public class Coin_Destroyer : MonoBehaviour
{
    public GUIManager GUI_Manager_ref;

    public float sw;

    public bool giftReInstantiate;

    public virtual void Start()
    {
        sw = Screen.width;
    }

    public virtual void OnCollisionEnter(Collision collInfo)
    {
        if (collInfo.gameObject.tag == "gift")
        {
            giftReInstantiate = true;
        }
        UnityEngine.Object.Destroy(collInfo.gameObject);
        // The cap is checked before adding, so 121 can become 122.5 on small screens; screens
        // wider than 960 pixels get no increase.
        if (GUI_Manager_ref.shake_power_meter_incrementer <= 121 && sw <= 320)
        {
            GUI_Manager_ref.shake_power_meter_incrementer += UnityEngine.Random.Range(0.5f, 1.5f);
        }
        else if (GUI_Manager_ref.shake_power_meter_incrementer <= 220 && sw > 320 && sw <= 960)
        {
            GUI_Manager_ref.shake_power_meter_incrementer += UnityEngine.Random.Range(0.5f, 1.5f);
        }
    }

    public virtual void Main()
    {
    }
}
