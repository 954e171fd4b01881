using System.Collections.Generic;
using UnityEngine;

// One instance kept across scenes: keeps the tire marks of past runs on the runway
public class TireMarksControl : MonoBehaviour
{
    public static TireMarksControl instance;
    private List<GameObject> marks = new List<GameObject>();

    void Awake()
    {
        // A scene loaded again brings its own copy: the first one, with the marks, stays
        if (instance != null)
        {
            // Return here so the copy never becomes the instance.
            Destroy(gameObject);
            return;
        }
        instance = this;
        DontDestroyOnLoad(gameObject);
    }

    // The run's two emitters, with their marks, stay through the restart
    public void ChangeCarMark(GameObject left, GameObject right)
    {
        DontDestroyOnLoad(left);
        DontDestroyOnLoad(right);
        marks.Add(left);
        marks.Add(right);
    }

    public void ClearCarMark()
    {
        foreach (GameObject mark in marks)
        {
            Destroy(mark);
        }
        // Emptied so that a later call does not destroy the same objects again.
        marks.Clear();
    }
}
