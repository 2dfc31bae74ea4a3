/*
 * On Awake, copies the inspector field fullApiKey into Soomla's Android store public key.
 */
using UnityEngine;
using Soomla.Store;

public class SoomlaSetApiKey : MonoBehaviour
{

    public string fullApiKey = string.Empty;
    public string freeApiKey = string.Empty;

    void Awake()
    {
        StoreSettings.AndroidPublicKey = fullApiKey;
    }
}
