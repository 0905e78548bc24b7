using UnityEngine;

public static class HighScore
{
    static Scoredata[] scoredatas;
    static int n = 0;
    /// <summary>
    /// Grows the array by one and fills the new slot each call; n counts the saved entries.
    /// </summary>
    public static void SaveScore(string time, int death, string rank)
    {
        System.Array.Resize(ref scoredatas, n + 1);
        scoredatas[n].time = time;
        scoredatas[n].death = death;
        scoredatas[n].rank = rank;
        n++;
    }
}
