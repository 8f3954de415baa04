/*
 * Unity runs this trigger handler as a coroutine: when a Player-tagged object enters, it stores 5
 * under SavedLevel5, waits two seconds, then loads the menu scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Level5_Unlocker : MonoBehaviour {


    public IEnumerator OnTriggerEnter2D(Collider2D other)
    {

        if (other.gameObject.tag == "Player")
        {
            PlayerPrefs.SetInt("SavedLevel5", 5);
            Debug.Log("SavedLevel = 5");
            yield return new WaitForSeconds(2f);
            Application.LoadLevel("menu news");
        }

    }
}
