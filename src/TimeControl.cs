/*
 * Runs a per-level countdown shown in a UI Text. Start picks the starting seconds from the saved
 * Level pref; the public static StopLevelTime must be 1 for Update to count down, while at 0 it
 * only redraws the value. When time runs out during a running countdown, it sets
 * LevelComplete.Levelfailed once.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeControl : MonoBehaviour
{
    public static float timeOfEach = 0;
    public Text levelTime;
    private int checkLevel;
    private bool once;
    public static int StopLevelTime;


    void Start()
    {
        once = false;
        StopLevelTime = 0;
        // Levels outside 1 to 12 leave timeOfEach unchanged; being static, it keeps whatever value
        // it last held.
        checkLevel = PlayerPrefs.GetInt("Level");
        if (checkLevel == 1)
        {
            timeOfEach = 100f;

        }
        else if (checkLevel == 2)
        {

            timeOfEach = 130f;
        }
        else if (checkLevel == 3)
        {

            timeOfEach = 150f;
        }
        else if (checkLevel == 4)
        {
            timeOfEach = 110f;
        }
        else if (checkLevel == 5)
        {

            timeOfEach = 155f;
        }
        else if (checkLevel == 6)
        {

            timeOfEach = 130f;
        }
        else if (checkLevel == 7)
        {

            timeOfEach = 155f;
        }
        else if (checkLevel == 8)
        {
            timeOfEach = 110f;
        }
        else if (checkLevel == 9)
        {

            timeOfEach = 150f;
        }
        else if (checkLevel == 10)
        {

            timeOfEach = 130f;
        }

        else if (checkLevel == 11)
        {

            timeOfEach = 130f;
        }
        else if (checkLevel == 12)
        {
            timeOfEach = 110f;
        }
    }


    void Update()
    {


        if (StopLevelTime == 1)
        {

            timeOfEach -= Time.deltaTime;
            levelTime.text = timeOfEach.ToString("0");
        }
        if (StopLevelTime == 0)
        {

     
            levelTime.text = timeOfEach.ToString("0");
        }

        // Example: with 0.3 s left, a 0.5 s frame yields -0.2, so failure is flagged; resetting to
        // 1 and stopping the clock keeps it from firing again, and once guards the rest of the
        // scene.
        if (timeOfEach < 0 && !once && StopLevelTime != 0)
        {
            once = true;
            LevelComplete.Levelfailed = 1;
            timeOfEach = 1;
            StopLevelTime = 0;
        }
    }
}
