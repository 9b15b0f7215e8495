/*
 * Turns taps on drop zones into coin drops and limits how fast they come. Each frame the first
 * touch is raycast into the scene, and a hit on a collider tagged "Instantiate_Position" hides the
 * tap hints, records the zone in PlayerPrefs and, when GUIManager still has coins and stars,
 * spawns a coin above the hit point. Four touch slots act as charges: each drop uses the first
 * free slot and one star, and each used slot refills after five seconds and gives the star back.
 * The coin count and the static star count are shared with GUIManager.
 */
using UnityEngine;

[System.Serializable]
public class GameManager : MonoBehaviour
{
	/// <summary>
	/// Seconds since the matching slot was used; set back to 0 when the slot refills.
	/// </summary>
	public float touch_1_timer;
	public float touch_2_timer;
	public float touch_3_timer;
	public float touch_4_timer;
	private Touch touchRef;
	private RaycastHit hit;
	public GameObject[] coin;
	public GameObject tapHere_ref;
	public GameObject tapHere_Obj_1;
	public GameObject tapHere_Obj_2;
	public GameObject tapHere_Obj_3;
	public GameObject tapHere_Obj_4;
	public GameObject tapHere_Obj_5;
	public GUIManager GUI_Manager_ref;
	[System.NonSerialized]
	public static int star_display;
	public int position;
	/// <summary>
	/// Slot flags: a drop clears the first true one in order 1 to 4, and Update sets it true again
	/// once its timer passes 5 seconds, so at most four drops fit inside five seconds.
	/// </summary>
	public bool touch_1_enabled;
	public bool touch_2_enabled;
	public bool touch_3_enabled;
	public bool touch_4_enabled;
	public bool notTouch;
	public SoundManager sound_manager;
	public virtual void Start()
	{
		// notTouch gates all tap handling in Update; nothing here sets it false.
		notTouch = true;
		position = 0;
		touch_1_enabled = true;
		touch_2_enabled = true;
		touch_3_enabled = true;
		touch_4_enabled = true;
	}
	
	public virtual void Update()
	{
		if ((Input.touchCount > 0) && notTouch)
		{
			touchRef = Input.GetTouch(0);
			// Only the press frame of the first touch counts, so holding a finger down drops one
			// coin.
			if ((touchRef.phase == TouchPhase.Began) && Physics.Raycast(Camera.main.ScreenPointToRay(touchRef.position), out hit) && hit.collider.tag == "Instantiate_Position")
			{
				if(tapHere_ref.GetComponent<Renderer>().enabled)
					{
						tapHere_ref.GetComponent<Renderer>().enabled = false;
					}
				
				if(hit.collider.gameObject.name == "Top-2"){
					tapHere_Obj_2.GetComponent<Renderer>().enabled = false;
					// The key keeps only the last of these zones tapped (2 to 5); a hit on any
					// other zone leaves it unchanged.
					PlayerPrefs.SetInt("tapHere_ref", 2);
						
				}
					
				if(hit.collider.gameObject.name == "Top-3"){
					tapHere_Obj_3.GetComponent<Renderer>().enabled = false;					
					PlayerPrefs.SetInt("tapHere_ref", 3);
						
				}
				
				if(hit.collider.gameObject.name == "Top-4"){
					tapHere_Obj_4.GetComponent<Renderer>().enabled = false;					
					PlayerPrefs.SetInt("tapHere_ref", 4);
						
				}
				
				if(hit.collider.gameObject.name == "Top-5"){
					tapHere_Obj_5.GetComponent<Renderer>().enabled = false;
					PlayerPrefs.SetInt("tapHere_ref", 5);
						
						
				}
				
				// Until one of the named zones has been tapped once, all four extra hints are
				// hidden on every qualifying tap.
				if (!PlayerPrefs.HasKey("tapHere_ref"))
				{					
					tapHere_Obj_2.GetComponent<Renderer>().enabled = false;
					tapHere_Obj_3.GetComponent<Renderer>().enabled = false;
					tapHere_Obj_4.GetComponent<Renderer>().enabled = false;
					tapHere_Obj_5.GetComponent<Renderer>().enabled = false;
				
				}
				
				// Both the coin stock and the star count must be above zero; if all four slots are
				// in use, the tap does nothing at all.
				if (GUI_Manager_ref.coins_available > 0 && GUIManager.star_display > 0)
				{
					if (touch_1_enabled){
						GUIManager.star_display--;
						// Random.Range with ints excludes the upper bound, so this picks coin[0]
						// or coin[1]; the coin appears 6 units above the hit point and falls from
						// there.
						Instantiate(coin[Random.Range(0, 2)], new Vector3(hit.point.x, hit.point.y + 6, hit.point.z), Quaternion.identity);
						GUI_Manager_ref.coins_available = GUI_Manager_ref.coins_available - 1;
						// Indices 0 to 3 are the four coin drop sounds in SoundManager.
						StartCoroutine(sound_manager.Play_Respective_Sound(Random.Range(0, 4)));
						touch_1_enabled = false;
						
					}
					else if (touch_2_enabled)
					{						
						GUIManager.star_display--;
						Instantiate(coin[Random.Range(0, 2)], new Vector3(hit.point.x, hit.point.y + 6, hit.point.z), Quaternion.identity);
						GUI_Manager_ref.coins_available = GUI_Manager_ref.coins_available - 1;
						StartCoroutine(sound_manager.Play_Respective_Sound(Random.Range(0, 4)));
						touch_2_enabled = false;
					}
					else if (touch_3_enabled)
					{						
						GUIManager.star_display--;
						Instantiate(coin[Random.Range(0, 2)], new Vector3(hit.point.x, hit.point.y + 6, hit.point.z), Quaternion.identity);
						GUI_Manager_ref.coins_available = GUI_Manager_ref.coins_available - 1;
						StartCoroutine(sound_manager.Play_Respective_Sound(Random.Range(0, 4)));
						touch_3_enabled = false;
					}
					else if (touch_4_enabled)
					{						
						GUIManager.star_display--;
						Instantiate(coin[Random.Range(0, 2)], new Vector3(hit.point.x, hit.point.y + 6, hit.point.z), Quaternion.identity);
						GUI_Manager_ref.coins_available = GUI_Manager_ref.coins_available - 1;
						StartCoroutine(sound_manager.Play_Respective_Sound(Random.Range(0, 4)));
						touch_4_enabled = false;
					}
				}
				else
				{
					// Index 11 plays shake_not_available; the out-of-coin popup is raised only
					// when coins, not stars, have run out.
					StartCoroutine(sound_manager.Play_Respective_Sound(11));
					if (GUI_Manager_ref.coins_available <= 0)
						GUI_Manager_ref.show_out_of_coin_popup = true;
				}
			}
		}
		
		// Refills run every frame whatever the input, using frame time. Example: at 60 fps a slot
		// used at 0 s refills on the first frame its timer exceeds 5, about 5.02 s later, and the
		// star count rises by one.
		if (false == touch_1_enabled)
		{
			touch_1_timer += Time.deltaTime;
			if (touch_1_timer > 5)
			{
				touch_1_timer = 0;
				GUIManager.star_display++;
				touch_1_enabled = true;
			}
		}
		if (false == touch_2_enabled)
		{
			touch_2_timer += Time.deltaTime;
			if (touch_2_timer > 5)
			{
				touch_2_timer = 0;
				GUIManager.star_display++;
				touch_2_enabled = true;
			}
		}
		if (false == touch_3_enabled)
		{
			touch_3_timer += Time.deltaTime;
			if (touch_3_timer > 5)
			{
				touch_3_timer = 0;
				GUIManager.star_display++;
				touch_3_enabled = true;
			}
		}
		if (false == touch_4_enabled)
		{
			touch_4_timer += Time.deltaTime;
			if (touch_4_timer > 5)
			{
				touch_4_timer = 0;
				GUIManager.star_display++;
				touch_4_enabled = true;
			}
		}
	}
}
