/*
 * Static clear-time fields that Result reads to display and rank a run.
 */
using UnityEngine;

public static class ResultRecorder
{
    public static string clearTime;
    public static int clearMin;
    public static float clearSec;
}
