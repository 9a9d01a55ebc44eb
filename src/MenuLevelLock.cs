/*
 * Shows which of five levels are open and loads the scene of the one clicked. Start reads one
 * saved integer per level from PlayerPrefs. Every frame, Update sets each level's unlocked and
 * locked textures, its collider and its imer object from those values. On a left mouse release it
 * then raycasts from the main camera and loads the scene matching the name of the collider it hit.
 */
using UnityEngine;

public class MenuLevelLock : MonoBehaviour
{
	public GUITexture level1Unlocked;
	public GUITexture level1locked;
	public GUITexture level2Unlocked;
	public GUITexture level2locked;
	public GUITexture level3Unlocked;
	public GUITexture level3locked;
	public GUITexture level4Unlocked;
	public GUITexture level4locked;
	public GUITexture level5Unlocked;
	public GUITexture level5locked;
	
	public GameObject level1Collider;
	public GameObject level2Collider;
	public GameObject level3Collider;
	public GameObject level4Collider;
	public GameObject level5Collider;
	
	public GameObject level1imer;
	public GameObject level2imer;
	public GameObject level3imer;
	public GameObject level4imer;
	public GameObject level5imer;

	/// <summary>
	/// Saved progress values, read once in Start; a level past 1 opens when the previous level's
	/// value equals that previous level's number.
	/// </summary>
	public int levelReached1;
	public int levelReached2;
	public int levelReached3;
	public int levelReached4;
	public int levelReached5;
	
	void Start () 
	{
		// GetInt returns 0 for a missing key, so a fresh save locks levels 2 to 5.
		levelReached1 = PlayerPrefs.GetInt("SavedLevel1");
		levelReached2 = PlayerPrefs.GetInt("SavedLevel2");
		levelReached3 = PlayerPrefs.GetInt("SavedLevel3");
		levelReached4 = PlayerPrefs.GetInt("SavedLevel4");
		levelReached5 = PlayerPrefs.GetInt("SavedLevel5");
	}

	
	/// <summary>
	/// Lock state is reapplied every frame, so a value changed at runtime shows at once; a value
	/// that is neither the unlock number nor 0 leaves that level's objects as they were.
	/// </summary>
	void Update () 
	{
	
		// Level 1 to 2 Lock
		if(levelReached1 == 1)
		{
			level1Unlocked.enabled = true;
			level1locked.enabled = false;
			// A deactivated collider can't be hit by the raycast below, so a locked level's scene
			// can't be loaded.
			level1Collider.active = true;
			level1imer.active = true;
			
			level2Unlocked.enabled = true;
			level2locked.enabled = false;
			level2Collider.active = true;
			level2imer.active = true;
		}
		else if(levelReached1 == 0)
		{
			level1Unlocked.enabled = true;
			level1locked.enabled = false;
			level1Collider.active = true;
			level1imer.active = true;
			
			level2Unlocked.enabled = false;
			level2locked.enabled = true;
			level2Collider.active = false;
			level2imer.active = false;
		}
		
		// Level 2 to 3 Lock
		if(levelReached2 == 2)
		{
			// SavedLevel2 must equal 2, not 1, to open level 3; each key is compared with its own
			// level number.
			level3Unlocked.enabled = true;
			level3locked.enabled = false;
			level3Collider.active = true;
			level3imer.active = true;
		}
		else if(levelReached2 == 0)
		{
			level3Unlocked.enabled = false;
			level3locked.enabled = true;
			level3Collider.active = false;
			level3imer.active = false;
		}
		
		// Level 3 to 4 Lock
		if(levelReached3 == 3)
		{
			level4Unlocked.enabled = true;
			level4locked.enabled = false;
			level4Collider.active = true;
			level4imer.active = true;
		}
		else if(levelReached3 == 0)
		{
			level4Unlocked.enabled = false;
			level4locked.enabled = true;
			level4Collider.active = false;
			level4imer.active = false;
		}
		
		// Level 4 to 5 Lock
		if(levelReached4 == 4)
		{
			level5Unlocked.enabled = true;
			level5locked.enabled = false;
			level5Collider.active = true;
			level5imer.active = true;
		}
		else if(levelReached4 == 0)
		{
			level5Unlocked.enabled = false;
			level5locked.enabled = true;
			level5Collider.active = false;
			level5imer.active = false;
		}
		
		// The ray reaches only 20 units, so colliders farther from the camera are ignored.
		if (Input.GetMouseButtonUp(0)) 
		{
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast (ray, out hit, 20f))
			{
				//Path to scene
				if(hit.collider.name == "Level1Collider")
						Application.LoadLevel("1");
				// Matching is by collider name; each name maps to a scene named by its digit.
				if(hit.collider.name == "Level2Collider")
						Application.LoadLevel("2");
				if(hit.collider.name == "Level3Collider")
						Application.LoadLevel("3");
				if(hit.collider.name == "Level4Collider")
						Application.LoadLevel("4");
				if(hit.collider.name == "Level5Collider")
						Application.LoadLevel("5");
			}
		}
	
	}
	

}
