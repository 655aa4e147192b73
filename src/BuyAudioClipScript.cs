/*
 * Plays the assigned clip once through the given AudioSource when called.
 */
using UnityEngine;

public class BuyAudioClipScript : MonoBehaviour
{
	public AudioSource source;
	public AudioClip BuyAudioClip;
	public void PlayBuyAudioClip()
	{
		source.PlayOneShot(BuyAudioClip);
	}
}
