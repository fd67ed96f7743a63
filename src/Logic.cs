/*
 * Cycles the scene skybox through the skies array on Fire1 or Jump, showing each material's name,
 * and keeps the cursor hidden and locked until Escape frees it.
 */
using System;
using UnityEngine;
[Serializable]
public class Logic : MonoBehaviour
{
    public Material[] skies;
    public int currentMaterial;
    public GUIText skyNameGuiText;
    public virtual void Start()
    {
        currentMaterial = 0;
        RenderSettings.skybox = skies[currentMaterial];
        skyNameGuiText.text = skies[currentMaterial].name;
        Screen.showCursor = false;
        Screen.lockCursor = true;
    }
    public virtual void Update()
    {
        // Pressing both buttons on one frame advances two skies.
        if (Input.GetButtonDown("Fire1")) ToggleMaterial();
        if (Input.GetButtonDown("Jump")) ToggleMaterial();
        if (Input.GetKeyDown("escape"))
        {
            Screen.lockCursor = false;
            Screen.showCursor = true;
        }
    }
    public virtual void ToggleMaterial()
    {
        currentMaterial++;
        // Wraps back to the first sky; an empty array already fails in Start at index 0.
        if (currentMaterial == skies.Length) currentMaterial = 0;
        RenderSettings.skybox = skies[currentMaterial];
        skyNameGuiText.text = skies[currentMaterial].name;
    }
}
