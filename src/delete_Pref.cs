using UnityEngine;

[System.Serializable]
public class delete_Pref : MonoBehaviour
{
    public void  Start (){
    }

    // Use this for initialization
    public void  Awake (){
        // This runs in Awake, so saved preferences are gone before any Start reads them.
        PlayerPrefs.DeleteAll();
    }
}
