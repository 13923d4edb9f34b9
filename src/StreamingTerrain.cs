/*
 * A serializable terrain path cell struct and a parameterless void delegate.
 */
using System;
using UnityEngine;

[Serializable]
public struct TerrainPathCell {
    public float heightAtCell;
    public Vector2 position;
    public bool isAdded;
}

public delegate void JumpDelegate();
