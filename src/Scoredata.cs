/*
 * Value type holding one run's time text, death count and rank.
 */
using UnityEngine;

public struct Scoredata
{
    public string time;
    public int death;
    public string rank;
}
