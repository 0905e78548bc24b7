/*
 * Scores a finished run from ResultRecorder and TrapChecker. It shows deaths, clear time and a
 * letter rank, and saves all three through HighScore.SaveScore.
 */
using UnityEngine;
using TMPro;

public class Result : MonoBehaviour
{
    [SerializeField] TextMeshProUGUI deathCount;
    [SerializeField] TextMeshProUGUI clearTime;
    [SerializeField] TextMeshProUGUI rank;

    float rate = 0f;
    float time;
    int death;
    string moji;
    void Start()
    {
        time = (ResultRecorder.clearMin * 60) + ResultRecorder.clearSec;
        // Lower is better: clear seconds plus ten per death; e.g. 4 min 30 s with 5 deaths gives
        // 270 + 50 = 320.
        rate = rate + time + (TrapChecker.numberOfDeath * 10);
        death = TrapChecker.numberOfDeath;

        deathCount.text = "DEATH:  " + death.ToString();
        clearTime.text = "CLEAR TIME:  " + ResultRecorder.clearTime;
        // Bounds are exclusive and checked in rising order, so 320 first passes rate < 400 and
        // ranks SS, and exactly 300 is also SS.
        if (rate < 300)
        {
            moji = "SSS";
        }
        else if (rate < 400)
        {
            moji = "SS";
        }
        else if (rate < 500)
        {
            moji = "S";
        }
        else if (rate < 600)
        {
            moji = "A";
        }
        else if (rate < 750)
        {
            moji = "B";
        }
        else if (rate < 900)
        {
            moji = "C";
        }
        else if (rate < 1200)
        {
            moji = "D";
        }
        else if (rate < 2000)
        {
            moji = "E";
        }
        else if (rate < 3600)
        {
            moji = "F";
        }
        else
        {
            moji = "G";
        }
        rank.text = "RANK:  " + moji;
        HighScore.SaveScore(ResultRecorder.clearTime, death, moji);
    }
}
