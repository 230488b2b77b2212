/*
 * Keeps the Splash object alive across scene loads, starting in Awake.
 */
using UnityEngine;

public class dontDestroy : MonoBehaviour
{
     public GameObject Splash;

    void Awake()
    {
        DontDestroyOnLoad(Splash.transform.gameObject);
    }
}
