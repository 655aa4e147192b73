/*
 * Runs the single-player boost gauge and brake once per physics step. The press and release
 * handlers only set two held flags. FixedUpdate reads those flags together with OnCooldown and
 * isBoosting to pick the particle and button look. It then refills or drains the gauge, which is
 * the fillAmount of AccelerationButtonCircleImage, and changes the plane's EnginePower. When the
 * gauge is emptied while boost is held, FixedUpdate starts UsedUpAcceleration, and only that
 * coroutine sets and clears OnCooldown. The plane, save data and speed text are reached through
 * manager, so manager.player, manager.loadJson and manager.speedText must be set before the first
 * step.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Aeroplane;

/// <summary>
/// The boost and brake buttons of the single-player race. Each physics step follows the same rules
/// as NetworkPlayer's boost and brake block in the online race: a full gauge drains in 4.5 s of
/// held boost, an empty one starts a 4 s cooldown, and the gauge refills while Charges is set.
/// Boost and brake act on the engine power of the player's plane.
/// </summary>
public class Boost : MonoBehaviour
{
    [Header("Script references")]
    public GameManager manager;

    /// <summary>
    /// Charges is set on release when not on cooldown and cleared while boost is held. isBoosting
    /// is true only while the button is held and the gauge is above zero. The look branches in
    /// FixedUpdate read isBoosting as the previous step left it, because it is updated later in the
    /// same step.
    /// </summary>
    [Header("Boost state")]
    public bool Charges;
    public bool isBoosting;
    public bool OnCooldown;
    public bool accelerationButtonDown;
    public bool decelerationButtonDown;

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

    public ParticleSystem AccelerationParticleSystem;
    /// <summary>
    /// A Unity particle module is a struct handle that writes through to its particle system, so
    /// setting this copy's enabled or rateOverTime changes the live emission.
    /// </summary>
    public ParticleSystem.EmissionModule AccelerationParticleEmissionModule;

    /// <summary>
    /// GameManager switches the emission off when the race ends, so the module is taken from the
    /// particle system here, before any race can end.
    /// </summary>
    void Awake()
    {
        AccelerationParticleEmissionModule = AccelerationParticleSystem.emission;
    }

    // The press and release handlers of the two buttons.
    public void AccelerationButtonPressed()
    {
        accelerationButtonDown = true;
    }

    public void AccelerationButtonReleased()
    {
        accelerationButtonDown = false;
    }

    public void DecelerationButtonPressed()
    {
        decelerationButtonDown = true;
    }

    public void DecelerationButtonReleased()
    {
        decelerationButtonDown = false;
    }

    /// <summary>
    /// Order as in NetworkPlayer: the looks first, then the refill, the brake, the depleted text
    /// and last the held or released acceleration button.
    /// </summary>
    void FixedUpdate()
    {
        // Taken fresh each step; like the emission module, it writes through to the particle
        // system.
        var AccelerationParticleSystemMain = AccelerationParticleSystem.main;
        AeroplaneController aeroplaneController = manager.player.aeroplaneController;

        // The branches are exclusive: off cooldown always gives the green look, whatever the held
        // state.
        if (!OnCooldown)
        {
            AccelerationParticleEmissionModule.enabled = true;

            AccelerationParticleSystemMain.startColor = new Color(0f, 1f, 0.23f, 1f);
            AccelerationParticleSystemMain.startSpeed = 20f;

            AccelerationParticleEmissionModule.rateOverTime = 45f;
            AccelerationParticleSystemMain.startLifetime = 3f;

            AccelerationButtonTransform.GetComponent<Image>().color = Color.green;

            AccelerationButtonCircleBackgroundImage.color = new Color32(0, 200, 0, 150);
        }
        else if (OnCooldown && !isBoosting)
        {
            AccelerationParticleEmissionModule.enabled = false;

            AccelerationButtonTransform.GetComponent<Image>().color = Color.black;

            AccelerationButtonCircleBackgroundImage.color = new Color32(0, 200, 0, 45);
        }
        else if (OnCooldown && isBoosting)
        {
            AccelerationParticleEmissionModule.enabled = true;

            AccelerationParticleSystemMain.startColor = new Color(0f, 0.85f, 1f, 1f);
            AccelerationParticleSystemMain.startSpeed = 50f;

            AccelerationParticleEmissionModule.rateOverTime = 80f;
            AccelerationParticleSystemMain.startLifetime = 2f;

            AccelerationButtonCircleBackgroundImage.fillAmount -= 1f / 30f * Time.deltaTime;

            AccelerationButtonTransform.GetComponent<Image>().color = new Color32(0, 200, 255, 255);
            AccelerationButtonCircleBackgroundImage.color = new Color32(0, 200, 255, 150);
        }

        // While Charges is set the gauge refills at 1/18 per second, so an empty gauge is full
        // again after 18 seconds.
        if (Charges)
        {
            // Unity's Image keeps fillAmount within 0 to 1, so the refill stops at full and the
            // drain lands on exactly 0. The == 0 tests below rely on that. At a 0.02 s step, each
            // refill step adds about 0.0011.
            AccelerationButtonCircleImage.fillAmount += 1f / 18f * Time.deltaTime;
        }

        // The brake takes 4 power per second.
        if (decelerationButtonDown)
        {
            DecelerationButtonSpeedImage.color = new Color32(255, 255, 255, 100);
            DecelerationButtonImage.color = new Color32(255, 255, 255, 100);

            // Brake and boost are applied independently. With both buttons held, an unupgraded SPP
            // nets 0.7 − 4 = −3.3 power per second.
            aeroplaneController.EnginePower -= 4f * Time.deltaTime;
        }
        else
        {
            DecelerationButtonSpeedImage.color = new Color32(255, 255, 255, 255);
            DecelerationButtonImage.color = new Color32(255, 255, 255, 200);
        }

        if (AccelerationButtonCircleImage.fillAmount == 0)
        {
            // The alpha follows sin(4t), which swings from −1 to 1 with a period of about 1.57 s.
            // The text therefore shows only on the positive half of each cycle, and it is enabled
            // only by UsedUpAcceleration.
            AccelerationDepletedText.color = new Color(255f, 255f, 255f, Mathf.Sin(Time.time * 4));
        }

        if (accelerationButtonDown)
        {
            // Held on an empty gauge, this step stops the boost and the refill instead of draining
            // further.
            if (AccelerationButtonCircleImage.fillAmount == 0)
            {
                isBoosting = false;
                Charges = false;

                AccelerationButtonSpeedImage.color = new Color32(255, 255, 255, 100);
                manager.speedText.color = new Color32(255, 180, 0, 255);

                // Without this guard, holding the button on an empty gauge would start a new
                // four-second coroutine every physics step.
                if (!OnCooldown)
                {
                    StartCoroutine(UsedUpAcceleration());
                }

                AccelerationParticleEmissionModule.enabled = false;
            }
            else if (AccelerationButtonCircleImage.fillAmount != 0)
            {
                isBoosting = true;
                // Clearing Charges stops the refill while boosting, so the 1/18 per second refill
                // cannot offset the drain.
                Charges = false;

                manager.speedText.color = new Color32(0, 200, 255, 255);
                AccelerationButtonSpeedImage.color = new Color32(0, 200, 255, 100);
                AccelerationButtonImage.color = new Color32(255, 255, 255, 100);

                AccelerationButtonCircleImage.color = new Color32(0, 200, 255, 255);

                // At a 0.02 s step, this removes about 0.0044 per step, so a full gauge lasts 225
                // steps.
                AccelerationButtonCircleImage.fillAmount -= 1f / 4.5f * Time.deltaTime;

                AccelerationParticleEmissionModule.enabled = true;

                // Boost adds engine power per second by plane and by the highest bought boost
                // power stage.
                if (manager.loadJson.chosenPlaneJson == 0)// SPP
                {
                    if (manager.loadJson.BoughtSPPStage3BoostPower)
                    {
                        aeroplaneController.EnginePower += 1.7f * Time.deltaTime;
                    }
                    else if (manager.loadJson.BoughtSPPStage2BoostPower)
                    {
                        aeroplaneController.EnginePower += 1.3f * Time.deltaTime;
                    }
                    else if (manager.loadJson.BoughtSPPStage1BoostPower)
                    {
                        aeroplaneController.EnginePower += 1f * Time.deltaTime;
                    }
                    else
                    {
                        aeroplaneController.EnginePower += 0.7f * Time.deltaTime;
                    }
                }
                else if (manager.loadJson.chosenPlaneJson == 1)// P47
                {
                    if (manager.loadJson.BoughtP47Stage3BoostPower)
                    {
                        aeroplaneController.EnginePower += 2.3f * Time.deltaTime;
                    }
                    else if (manager.loadJson.BoughtP47Stage2BoostPower)
                    {
                        aeroplaneController.EnginePower += 1.8f * Time.deltaTime;
                    }
                    else if (manager.loadJson.BoughtP47Stage1BoostPower)
                    {
                        aeroplaneController.EnginePower += 1.5f * Time.deltaTime;
                    }
                    else
                    {
                        aeroplaneController.EnginePower += 1.2f * Time.deltaTime;
                    }
                }
                else if (manager.loadJson.chosenPlaneJson == 2)// F16
                {
                    if (manager.loadJson.BoughtF16Stage3BoostPower)
                    {
                        aeroplaneController.EnginePower += 3.2f * Time.deltaTime;
                    }
                    else if (manager.loadJson.BoughtF16Stage2BoostPower)
                    {
                        aeroplaneController.EnginePower += 2.7f * Time.deltaTime;
                    }
                    else if (manager.loadJson.BoughtF16Stage1BoostPower)
                    {
                        aeroplaneController.EnginePower += 2.3f * Time.deltaTime;
                    }
                    else
                    {
                        aeroplaneController.EnginePower += 2f * Time.deltaTime;
                    }
                }
                else if (manager.loadJson.chosenPlaneJson == 3)// JET
                {
                    if (manager.loadJson.BoughtJETStage3BoostPower)
                    {
                        aeroplaneController.EnginePower += 4.2f * Time.deltaTime;
                    }
                    else if (manager.loadJson.BoughtJETStage2BoostPower)
                    {
                        aeroplaneController.EnginePower += 3.7f * Time.deltaTime;
                    }
                    else if (manager.loadJson.BoughtJETStage1BoostPower)
                    {
                        aeroplaneController.EnginePower += 3.3f * Time.deltaTime;
                    }
                    else
                    {
                        aeroplaneController.EnginePower += 3f * Time.deltaTime;
                    }
                }
            }
        }
        else if (!accelerationButtonDown)
        {
            AccelerationButtonImage.color = new Color32(255, 255, 255, 200);

            isBoosting = false;

            // The refill resumes on release only off cooldown. During cooldown, Charges stays
            // false until UsedUpAcceleration sets it after four seconds.
            if (!OnCooldown)
            {
                AccelerationButtonSpeedImage.color = new Color32(255, 255, 255, 255);
                Charges = true;
            }
            else if (OnCooldown)
            {
                AccelerationButtonImage.color = new Color32(255, 255, 255, 100);
                AccelerationButtonSpeedImage.color = new Color32(255, 255, 255, 100);
                Charges = false;
            }

            manager.speedText.color = new Color32(255, 180, 0, 255);
            AccelerationButtonCircleImage.color = new Color32(0, 200, 0, 200);

            AccelerationParticleEmissionModule.enabled = false;
        }
    }

    /// <summary>
    /// The coroutine turns on the depleted text, blocks the refill and marks the cooldown. After
    /// four seconds it restores Charges and clears OnCooldown, so the next FixedUpdate shows the
    /// green look again.
    /// </summary>
    private IEnumerator UsedUpAcceleration()
    {
        AccelerationDepletedText.enabled = true;
        Charges = false;
        OnCooldown = true;
        yield return new WaitForSeconds(4f);
        Charges = true;
        OnCooldown = false;
        AccelerationDepletedText.enabled = false;
        yield return new WaitForSeconds(.2f);
        // Runs 0.2 s after the text is hidden and resets the alpha that the blinking left. The
        // next depletion then starts from a fixed 100/255 alpha.
        AccelerationDepletedText.color = new Color32(255, 255, 255, 100);
    }
}
