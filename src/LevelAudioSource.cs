/*
 * Plays the level's sound effects through one shared AudioSource: a countdown sound fires 1.7
 * seconds after Start, and each public Play method fires its clip as a one-shot on demand.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LevelAudioSource : MonoBehaviour
{
    public LoadJson loadjson;
    public AudioSource source;
    public AudioClip deathClip;
    public AudioClip CheckpointAudioClip;
    public AudioClip GoalAudioClip;
    public AudioClip BoostStartAudioClip;
    public AudioClip PauseButtonClip;
    public AudioClip CountingScoreClip;
    public AudioClip ChoosingPlaneClip;
    public AudioClip delayedCountdownSound;

    // Start is called before the first frame update
    void Start()
    {
        // The coroutine belongs to this component, so disabling or destroying it within the first
        // 1.7 seconds cancels the countdown sound.
        StartCoroutine(DelayedCountdownSound());
    }

    public IEnumerator DelayedCountdownSound()
    {
        yield return new WaitForSeconds(1.7f);
        source.PlayOneShot(delayedCountdownSound);
    }
    /// <summary>
    /// PlayOneShot layers the clip over whatever is already playing instead of replacing the
    /// source's own clip.
    /// </summary>
    public void PlaydeathClip()
    {
        source.PlayOneShot(deathClip);
    }

    public void PlayCheckpointAudioClip()
    {
        source.PlayOneShot(CheckpointAudioClip);
    }

    public void PlayGoalAudioClip()
    {
        source.PlayOneShot(GoalAudioClip);
    }
    public void PlayBoostStartAudioClip()
    {
        source.PlayOneShot(BoostStartAudioClip);
    }
    public void PlayPauseButtonClip()
    {
        source.PlayOneShot(PauseButtonClip);
    }
    public void PlayCountingScoreClip()
    {
        source.PlayOneShot(CountingScoreClip);
    }
    public void PlayChoosingPlaneClip()
    {
        source.PlayOneShot(ChoosingPlaneClip);
    }
    public void Stop()
    {
        // Stopping the shared source also cuts off one-shot clips still playing on it.
        source.Stop();
    }
}
