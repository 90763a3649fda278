/*
 * Serializable pair of 2D min and max corners, both defaulting to zero.
 */
using UnityEngine;

[System.Serializable]
/// <summary>
/// Boundary.
/// </summary>

public class Boundary
{
	public Vector2 min = Vector2.zero;
	public Vector2 max = Vector2.zero;

}
