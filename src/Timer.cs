using UnityEngine;

/// <summary>
/// The level's countdown that TriggerWin reads at the finish. Its start value is set in the scene.
/// </summary>
public class Timer : MonoBehaviour
{
    public float timeLeft;

    // Update is called once per frame
    void Update()
    {
        timeLeft -= Time.deltaTime;
    }
}
