/*
 * Holds global game state as statics: five progress switches kept twice, as live values and as the
 * values recorded at the last save, plus the end roll flag. SaveChecker copies the live values
 * into the recorded ones, and PlayerMoveNew reads the live Jump switch to allow a double jump.
 * SwitchDictInit swaps in new all-false dictionaries, so any reference taken earlier keeps the old
 * contents.
 */
using System.Collections.Generic;
using UnityEngine;

public enum SwitchEnum
{
    Light,
    LadderChange,
    Ladder,
    Jump,
    Fire
}
public static class GameInformation
{
    public static bool hasEndRoll = true;
}
public static class SwitchRecorder
{
    public static Dictionary<SwitchEnum,bool> switchDictNow = new Dictionary<SwitchEnum,bool>{
    {SwitchEnum.Light,false},
    {SwitchEnum.LadderChange,false},
    {SwitchEnum.Ladder,false},
    {SwitchEnum.Jump,false},
    {SwitchEnum.Fire,false}
    };
    /// <summary>
    /// SaveChecker indexes switchDictNow with each key found here, so both dictionaries must hold
    /// the same keys.
    /// </summary>
    public static Dictionary<SwitchEnum,bool> switchDictRecorded = new Dictionary<SwitchEnum,bool>{
    {SwitchEnum.Light,false},
    {SwitchEnum.LadderChange,false},
    {SwitchEnum.Ladder,false},
    {SwitchEnum.Jump,false},
    {SwitchEnum.Fire,false}};

    public static void SwitchDictInit()
    {
        switchDictNow = new Dictionary<SwitchEnum,bool>{
        {SwitchEnum.Light,false},
        {SwitchEnum.LadderChange,false},
        {SwitchEnum.Ladder,false},
        {SwitchEnum.Jump,false},
        {SwitchEnum.Fire,false}
        };
        switchDictRecorded = new Dictionary<SwitchEnum,bool>{
        {SwitchEnum.Light,false},
        {SwitchEnum.LadderChange,false},
        {SwitchEnum.Ladder,false},
        {SwitchEnum.Jump,false},
        {SwitchEnum.Fire,false}};
    }
}
