/*
 * Enumerates four directions: right, left, upper and lower.
 */
using UnityEngine;

public enum SceneMoveDirection
{
    Right,
    Left,
    Upper,
    Lower
}
