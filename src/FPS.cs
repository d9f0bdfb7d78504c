/*
 * Shows frames per second as the mean of each frame's rate over every update interval, written to
 * a text field with two decimals.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class FPS : MonoBehaviour
{
    public float accum , frames , timeleft, updateInterval;
    public Text txtFrames;

    public FPS()
    {
        updateInterval = 0.5f;    
    }

    public void Start()
    {
        timeleft = updateInterval;
    }

    public void Update ()
    {
        timeleft -= Time.deltaTime;
        // Each rate is scaled by timeScale, so a paused or slowed game reads lower.
        accum += Time.timeScale / Time.deltaTime;
        frames ++;

        if (timeleft <= 0)
        {
            txtFrames.text = "" + (accum / frames).ToString("f2");

            timeleft = updateInterval;
            accum = 0;
            frames = 0;
        }
    }
}
