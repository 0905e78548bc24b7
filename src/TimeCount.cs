/*
 * Counts elapsed play time while the static isRunning flag is true, rolls seconds over into
 * minutes and shows the result as text; TimeInit zeroes the count.
 */
using UnityEngine;
using TMPro;

public static class TimeManager
{
    public static float startTime; //経過時間の始点
    public static float finishTime; //経過時間の終点
}

public class TimeCount : MonoBehaviour
{

    [SerializeField] TextMeshProUGUI text;

    public static float currentSec;
    public static int displayedMin;
    public static bool isRunning;
    public static string timeText;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (isRunning)
        {
            currentSec += Time.deltaTime;

            if (currentSec >= 60f)
            {
                displayedMin++;
                currentSec -= 60f;
            }
            // E.g. 2 minutes and 5.3 seconds formats as 02:05.30.
            timeText = string.Format("{0:00}:{1:00.00}", displayedMin, currentSec);
            text.text = timeText;
        }
    }

    /// <summary>
    /// Leaves isRunning and the shown text as they are.
    /// </summary>
    public static void TimeInit()
    {
        currentSec = 0f;
        displayedMin = 0;
    }
}
