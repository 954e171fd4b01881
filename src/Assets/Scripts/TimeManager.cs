using UnityEngine;

// Slow motion at the checkpoint, easing back to normal time
public class TimeManager : MonoBehaviour
{
    public float slowdownFactor = 0.05f;
    public float slowdownLength = 2f;

    void Update()
    {
        Time.timeScale += (1f / slowdownLength) * Time.unscaledDeltaTime;
        if (Time.timeScale > 1f)
            Time.timeScale = 1f;
    }

    public void DoSlowmotion()
    {
        Time.timeScale = slowdownFactor;
    }
}
