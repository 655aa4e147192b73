/*
 * Drives a UI fill bar: setting Value shows the number and computes a 0–1 target from MaxValue,
 * and every frame Update eases the Image's fillAmount toward that target.
 */
using System.Diagnostics.Contracts;
using System.Net.Mime;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public class StatsBarScript : MonoBehaviour
{
    [SerializeField] // This line will make private variables appear inside the Unity Editor (By default private variables are not shown in the Unity Editor)
    private float lerpSpeed;
    [SerializeField]
    private Image FillBar;
    [SerializeField]
    private Text ValueText;

    private float fillAmount;

    private float maxValue;

    public float MaxValue
    {
        get
        {
            return maxValue;
        }
        set { maxValue = value; }
    }

    public float Value
    {
        set
        {
            ValueText.text = string.Empty + value;
            // Set MaxValue first, because the target is computed here and is not rescaled if
            // MaxValue changes later.
            fillAmount = Map(value, 0, MaxValue, 0, 1);
        }
    }

    void Update()
    {
        HandleBar();
    }

    private void HandleBar()
    {
        if (fillAmount != FillBar.fillAmount)
        {
            // Each frame covers a deltaTime*lerpSpeed share of the gap; for example, a 0.02 s
            // frame at speed 5 closes 10% of it.
            FillBar.fillAmount = Mathf.Lerp(FillBar.fillAmount, fillAmount, Time.deltaTime * lerpSpeed);
        }
    }

    private float Map(float value, float inMin, float inMax, float outMin, float outMax)
    {
        // Linear remap: a value of 30 mapped from 0..120 to 0..1 gives 30*1/120 = 0.25.
        return (value - inMin) * (outMax - outMin) / (inMax - inMin) + outMin;
    }
}
