using UnityEngine;

/// <summary>
/// Each value keys the switch dictionaries in SwitchRecorder.
/// </summary>
public enum SwitchEnum
{
    Light,
    LadderChange,
    Ladder,
    Jump,
    Fire
}
