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

    void OnDisable()
    {
        // The listener added on enable is taken off again, so it runs once per change.
        musicVolumeSlider.onValueChanged.RemoveAllListeners();
    }

    void Awake()
    {
        musicVolumeSlider.value = PlayerPrefs.GetFloat("musicVolume", 1f);
    }

    void Start()
    {
        MusicVolumeChange();
    }

    public void MusicVolumeChange()
    {
        musicSource.volume = musicVolumeSlider.value;
        if (PlayerEngineSoundSource != null) PlayerEngineSoundSource.volume = musicVolumeSlider.value;
    }

    public void SaveVolumeChange()
    {
        PlayerPrefs.SetFloat("musicVolume", musicVolumeSlider.value);
    }
}
