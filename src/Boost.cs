using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The boost and brake buttons of the single-player race.
/// </summary>
public class Boost : MonoBehaviour
{
    [Header("Boost state")]
    public bool Charges;
    public bool isBoosting;

    [Header("Buttons")]
    public Image AccelerationButtonImage;
    public Image AccelerationButtonSpeedImage;
    public Image AccelerationButtonCircleImage;
    public Image AccelerationButtonCircleBackgroundImage;
    public Image DecelerationButtonImage;
    public Image DecelerationButtonSpeedImage;
    public GameObject go_accelerationButton;
    public GameObject go_decelerationButton;
    public RectTransform AccelerationButtonTransform;
    public Text AccelerationDepletedText;
    public RectTransform DecelerationButton;

    public ParticleSystem.EmissionModule AccelerationParticleEmissionModule;
}
