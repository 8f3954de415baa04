/*
 * Unity runs this trigger handler as a coroutine: when a Player-tagged object enters, it stores 3
 * under SavedLevel3, waits two seconds, then loads the menu scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Level3_Unlocker : MonoBehaviour {


    public IEnumerator OnTriggerEnter2D(Collider2D other)
    {

        if (other.gameObject.tag == "Player")
        {
            PlayerPrefs.SetInt("SavedLevel3", 3);
            Debug.Log("SavedLevel = 3");
            yield return new WaitForSeconds(2f);
            Application.LoadLevel("menu news");
        }

    }
}
