/*
 * Persists across scene loads and, when the hosting web page defines its support script, asks it
 * to call OnKongregateAPILoaded, which stores the user id, name and token.
 */
using System;
using UnityEngine;
[Serializable]
public class Kongobj : MonoBehaviour
{
    public bool isKongregate;
    public int userId;
    public string gameAuthToken = string.Empty;
    public static string username = "Guest";
    public virtual void OnKongregateAPILoaded(object userInfoString)
    {
        isKongregate = true;
        Debug.Log("ON KONG");
        // Expects id|name|token; a non-numeric id or fewer than three fields throws.
        string[] parts = ((string)userInfoString).Split("|"[0]);
        userId = int.Parse(parts[0]);
        username = parts[1];
        gameAuthToken = parts[2];
    }
    public virtual void Awake()
    {
        UnityEngine.Object.DontDestroyOnLoad(this);
        Application.ExternalEval(((("if(typeof(kongregateUnitySupport) != 'undefined'){" + " kongregateUnitySupport.initAPI('KongregateAPI', 'OnKongregateAPILoaded');") + "}")));
    }
}
