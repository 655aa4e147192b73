using System;
using System.Collections;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Gives the current time and date to the daily reward. getTime reads the time source, the
/// machine's clock, once; the two getters then return that reading until getTime runs again.
/// </summary>
public class TimeManager : MonoBehaviour
{
    public static TimeManager sharedInstance = null;

    private DateTime currentDateTime;

    void Awake()
    {
        // The newest TimeManager is the one used, so a reloaded scene points at its own instance.
        sharedInstance = this;
    }

    public IEnumerator getTime()
    {
        // Run as a coroutine, so callers wait for it with yield return before reading the time.
        currentDateTime = DateTime.Now;
        yield break;
    }

    public string getCurrentTimeNow()
    {
        // 24-hour time, for example "17:05:09", which TimeSpan.Parse reads back.
        return currentDateTime.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
    }

    public int getCurrentDateNow()
    {
        // The date as yyyyMMdd, for example 20240131, so a later day is always a larger number.
        return currentDateTime.Year * 10000 + currentDateTime.Month * 100 + currentDateTime.Day;
    }
}
