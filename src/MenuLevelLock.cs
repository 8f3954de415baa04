/*
 * Drives a level-select menu from the SavedLevel1 to SavedLevel8 values that the level-end
 * triggers write to PlayerPrefs. Main copies those values into the levelReached fields, and Update
 * reads them every frame. For each level, Update shows either the unlocked or the locked sprite
 * and activates or deactivates the clickable collider. A left click is then raycast into the
 * scene, and if it hits one of the named colliders, that level's scene is loaded. Until Main runs,
 * the fields keep whatever values were serialized in the Inspector.
 */
using UnityEngine;

[System.Serializable]
public class MenuLevelLock : MonoBehaviour {

	/// <summary>
	/// Each level has an unlocked and a locked sprite, and Update enables one of each pair while
	/// disabling the other.
	/// </summary>
	public SpriteRenderer level1Unlocked;
	public SpriteRenderer level1Locked;
	public SpriteRenderer level2Unlocked;
	public SpriteRenderer level2Locked;
	public SpriteRenderer level3Unlocked;
	public SpriteRenderer level3Locked;
	public SpriteRenderer level4Unlocked;
	public SpriteRenderer level4Locked;
	public SpriteRenderer level5Unlocked;
	public SpriteRenderer level5Locked;
	public SpriteRenderer level6Unlocked;
	public SpriteRenderer level6Locked;
	public SpriteRenderer level7Unlocked;
	public SpriteRenderer level7Locked;
	public SpriteRenderer level8Unlocked;
	public SpriteRenderer level8Locked;
	
	/// <summary>
	/// Objects holding the click targets; while one is inactive, the raycast cannot hit it, so its
	/// level cannot be opened.
	/// </summary>
	public GameObject level1Collider;
	public GameObject level2Collider;
	public GameObject level3Collider;
	public GameObject level4Collider;
	public GameObject level5Collider;
	public GameObject level6Collider;
	public GameObject level7Collider;
	public GameObject level8Collider;
	
	
	
	/// <summary>
	/// levelReachedN holds N once level N has been finished. It holds 0 if the key was never saved,
	/// since PlayerPrefs.GetInt returns 0 for a missing key.
	/// </summary>
	public int levelReached1;
	public int levelReached2;
	public int levelReached3;
	public int levelReached4;
	public int levelReached5;
	public int levelReached6;
	public int levelReached7;
	public int levelReached8;
	
	// Update is called once per frame
	public void Update () {
		
        // Level 1 ends up unlocked whether the value is 0 or 1; only level 2 depends on this flag.
        // Any other value leaves the sprites and collider as they were.
        if (levelReached1 == 1)
        {
            level1Unlocked.enabled = true;
            level1Locked.enabled = false;
            level1Collider.active = true;

            level2Unlocked.enabled = true;
            level2Locked.enabled = false;
            level2Collider.active = true;
        }

        else if (levelReached1 == 0)
        {
            level1Unlocked.enabled = true;
            level1Locked.enabled = false;
            level1Collider.active = true;

            level2Unlocked.enabled = false;
            level2Locked.enabled = true;
            level2Collider.active = false;
        }
		
		
        // Each later level depends only on the flag of the level just before it. For example, if
        // only level 3 is saved (levelReached3 = 3, all others 0), then levels 2 and 3 show as
        // locked, and level 4 shows as unlocked.
        if (levelReached2 == 2)
        {
            level3Unlocked.enabled = true;
            level3Locked.enabled = false;
            level3Collider.active = true;
        }
        else if (levelReached2 == 0)
        {

            level3Unlocked.enabled = false;
            level3Locked.enabled = true;
            level3Collider.active = false;
		}
		
		
		
        if (levelReached3 == 3)
        {
            level4Unlocked.enabled = true;
            level4Locked.enabled = false;
            level4Collider.active = true;
  
        }
        else if (levelReached3 == 0)
        {
            level4Unlocked.enabled = false;
            level4Locked.enabled = true;
            level4Collider.active = false;
        }

        if (levelReached4 == 4)
        {
            level5Unlocked.enabled = true;
            level5Locked.enabled = false;
            level5Collider.active = true;
		}
		
        else if (levelReached4 == 0)
        {

            level5Unlocked.enabled = false;
            level5Locked.enabled = true;
            level5Collider.active = false;
        }

        if (levelReached5 == 5)
        {

            level6Unlocked.enabled = true;
            level6Locked.enabled = false;
            level6Collider.active = true;
        }
        else if (levelReached5 == 0)
        {

            level6Unlocked.enabled = false;
            level6Locked.enabled = true;
            level6Collider.active = false;
        }

        if (levelReached6 == 6)
        {
            level7Unlocked.enabled = true;
            level7Locked.enabled = false;
            level7Collider.active = true;
        }
        else if (levelReached6 == 0)
        {
            level7Unlocked.enabled = false;
            level7Locked.enabled = true;
            level7Collider.active = false;
        }


        if (levelReached7 == 7)
        {
            level8Unlocked.enabled = true;
            level8Locked.enabled = false;
            level8Collider.active = true;

        }
        else if (levelReached7 == 0)
        {
            level8Unlocked.enabled = false;
            level8Locked.enabled = true;
            level8Collider.active = false;
        }

        if (levelReached8 == 8)
        {
            level8Unlocked.enabled = true;
            level8Locked.enabled = false;
            level8Collider.active = true;

        }
        else if (levelReached7 == 0)
        {
            level8Unlocked.enabled = false;
            level8Locked.enabled = true;
            level8Collider.active = false;
        }



        // Click handling runs after the lock states are set in the same frame, so a collider
        // deactivated above cannot receive this click.
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            // This is a 3D physics raycast limited to 20 units, so only 3D colliders on active
            // objects within that range can be hit.
            if (Physics.Raycast(ray, out hit, 20))
            {
                // The match uses the hit collider's GameObject name, so the scene objects must be
                // named exactly as these strings.
                if (hit.collider.name == "Level1Collider")
                {
                    Application.LoadLevel("new lv1");

                }
                if (hit.collider.name == "Level2Collider")
                {
                    Application.LoadLevel("new lv2");

				}
				if (hit.collider.name == "Level3Collider")
                {
                    Application.LoadLevel("new lv3");

                }
                if (hit.collider.name == "Level4Collider")
                {
                    Application.LoadLevel("new lv4");

                }
                if (hit.collider.name == "Level5Collider")
                {
                    Application.LoadLevel("new lv5");

                }

                if (hit.collider.name == "Level6Collider")
                {
                    Application.LoadLevel("new lv6");

                }
                if (hit.collider.name == "Level7Collider")
                {
                    Application.LoadLevel("new lv7");

                }
                if (hit.collider.name == "Level8Collider")
                {
                    Application.LoadLevel("new lv8");

                }

            }
        }
    }



    /// <summary>
    /// Reads all eight saved flags into the fields that Update checks; it must run before the menu
    /// can reflect saved progress.
    /// </summary>
    public void Main()
    {
        levelReached1 = PlayerPrefs.GetInt("SavedLevel1");
        levelReached2 = PlayerPrefs.GetInt("SavedLevel2");
        levelReached3 = PlayerPrefs.GetInt("SavedLevel3");
        levelReached4 = PlayerPrefs.GetInt("SavedLevel4");
        levelReached5 = PlayerPrefs.GetInt("SavedLevel5");
        levelReached6 = PlayerPrefs.GetInt("SavedLevel6");
        levelReached7 = PlayerPrefs.GetInt("SavedLevel7");
        levelReached8 = PlayerPrefs.GetInt("SavedLevel8");
    }
}
