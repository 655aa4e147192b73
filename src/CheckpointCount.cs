using UnityEngine;

/// <summary>
/// Holds the checkpoint totals of a race and passes them on to the checkpoint bar. It is a plain
/// serializable class, not a component, so it lives inside GameManager and its bar is set from
/// the scene. No constructor is relied on, because the scene makes it without running one.
/// </summary>
[System.Serializable]
public class CheckpointCount
{
    [SerializeField]
    private StatsBarScript bar;

    private float maxVal;

    private float currentVal;

    public float MaxVal
    {
        get
        {
            return maxVal;
        }
        set
        {
            maxVal = value;
            // The bar needs its maximum before a value, since the fill is the value over the
            // maximum. The collected count is passed again so text and fill follow the new maximum.
            bar.MaxValue = maxVal;
            bar.Value = currentVal;
        }
    }

    public float CurrentVal
    {
        get
        {
            return currentVal;
        }
        set
        {
            currentVal = value;
            // For example, 3 collected of 12 shows "3" and fills a quarter of the bar.
            bar.Value = currentVal;
        }
    }
}
