using UnityEngine;

public static class HighScore
{
    static Scoredata[] scoredatas;
    static int n = 0;
    /// <summary>
    /// Fills the next slot each call; n counts the saved entries.
    /// </summary>
    public static void SaveScore(string time, int death, string rank)
    {
        scoredatas[n].time = time;
        scoredatas[n].death = death;
        scoredatas[n].rank = rank;
        n++;
    }
}
