using UnityEngine;
using UnityEngine.UI;

// Time trial clock: stands while isLock, else counts seconds into the Score text ("12,34")
public class SurvivalTimer : MonoBehaviour
{
    public static bool isLock;
    public Text Score;
    private float seconds;

    void Start()
    {
        isLock = true;
        seconds = 0f;
    }

    void Update()
    {
        if (isLock)
            return;
        seconds += Time.deltaTime;
        Score.text = seconds.ToString("0.00").Replace('.', ',');
    }
}
