/*
 * Unity runs this trigger handler as a coroutine: when a Player-tagged object enters, it stores 8
 * under SavedLevel8, waits two seconds, then loads the menu scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Level8_Unlocker : MonoBehaviour {


    public IEnumerator OnTriggerEnter2D(Collider2D other)
    {

        if (other.gameObject.tag == "Player")
        {
            PlayerPrefs.SetInt("SavedLevel8", 8);
            Debug.Log("SavedLevel = 8");
            yield return new WaitForSeconds(2f);
            Application.LoadLevel("menu news");
        }

    }
}
