/*
 * Serializable pair of 2D min and max points, both zero by default.
 */
using System;
using UnityEngine;
[Serializable]
public class Boundary
{
    public Vector2 min = Vector2.zero;
    public Vector2 max = Vector2.zero;
}
