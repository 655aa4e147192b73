/*
 * Plays one-shot sound effects through one shared AudioSource for buying, painting, panel changes
 * and plane choice. Painting runs as a coroutine: a shake clip, then a spray clip after a pause.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AudioClipWhenBuyingScript : MonoBehaviour
{
    public AudioSource source;

    public AudioClip BuyAudioClip, PaintShakeWAV, PaintSprayWAV, ModificationPanelsChangeWAV, ChoosingPlaneWAV;

    public void PlayBuyAudioClip()
    {
        source.PlayOneShot(BuyAudioClip); 
    }
    
    public void PlayPaintCoroutine()
    {
        StartCoroutine(PaintCoroutine());
    }
    public IEnumerator PaintCoroutine()
    {
        source.PlayOneShot(PaintShakeWAV);
        // PlayOneShot does not stop earlier clips, so the spray may overlap the shake's tail.
        yield return new WaitForSeconds(0.7f);
        source.PlayOneShot(PaintSprayWAV);
    }

    public void PlayModificationPanelsChangeWAV()
    {
        source.PlayOneShot(ModificationPanelsChangeWAV);
    }

    public void PlayChoosingPlaneWAV()
    {
        source.PlayOneShot(ChoosingPlaneWAV);
    }
}
