using UnityEngine;
using UnityEngine.UI;

public class SoundVolumeScript : MonoBehaviour
{
    Player player;

    public LoadJson loadJson;
    public SaveJson saveJson;
    public AudioSource musicSource;
    public AudioSource PlayerEngineSoundSource;
    public Slider musicVolumeSlider;

    void OnEnable()
    {
        // Adding a listener to our slider.
        musicVolumeSlider.onValueChanged.AddListener(delegate { MusicVolumeChange(); });
    }

    void Awake()
    {
    }

    void Start()
    {
    }

    public void MusicVolumeChange()
    {
    }

    public void SaveVolumeChange()
    {

    }
}
