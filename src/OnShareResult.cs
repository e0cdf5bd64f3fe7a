/*
 * Holds a share callback across scene loads and reports true only for the result string "1";
 * anything else, including unparsable text, is false. It then destroys its own GameObject.
 */
using System;
using UnityEngine;

class OnShareResult : MonoBehaviour
{
    internal Action<bool> callback = null;

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }

    internal void OnResult(string data)
    {
        int code = 0;
        int.TryParse(data, out code);
        if (code == 1)
        {
            callback(true);
        }
        else
        {
            callback(false);
        }
        Destroy(gameObject);
    }
}
