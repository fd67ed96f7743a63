/*
 * Same page API hookup as Kongobj, with its own static username, plus a splash delay: two seconds
 * after Start it loads level index 7.
 */
using System;
using UnityEngine;
[Serializable]
public class Load : MonoBehaviour
{
    public bool isKongregate;
    public int userId;
    public string gameAuthToken = string.Empty;
    public static string username = "Guest";
    public virtual void OnKongregateAPILoaded(object userInfoString)
    {
        isKongregate = true;
        Debug.Log("ON KONG");
        // Fields arrive |-separated as id, name, token; int.Parse throws if the id is not numeric.
        string[] parts = ((string)userInfoString).Split("|"[0]);
        userId = int.Parse(parts[0]);
        username = parts[1];
        gameAuthToken = parts[2];
    }
    public virtual void Start()
    {
        StartCoroutine(flash());
    }
    public virtual void Awake()
    {
        // Keeps the stored user details alive after the load of level 7.
        UnityEngine.Object.DontDestroyOnLoad(this);
        Application.ExternalEval(((("if(typeof(kongregateUnitySupport) != 'undefined'){" + " kongregateUnitySupport.initAPI('KongregateAPI', 'OnKongregateAPILoaded');") + "}")));
    }
    public virtual System.Collections.IEnumerator flash()
    {
        yield return new WaitForSeconds(2);
        Application.LoadLevel(7);
    }
}
