/*
 * Flies one client's plane from the joystick and on-screen buttons. Start, FixedUpdate, a cooldown
 * coroutine and the trigger handler share the flags, images and save data held on netManager.
 * Start keeps the component only on the local player's copy and finds the manager, speed label and
 * main camera, so FixedUpdate needs it to have run first. Each fixed step moves the plane by
 * speed, then adjusts speed for pitch, the count flag, a crash and the plane's floor. It then
 * turns, banks and places the camera before running the boost gauge. An empty gauge starts
 * UsedUpAcceleration, whose OnCooldown and Charges changes the next steps read, and the goal sends
 * the clock through CmdFinished to netManager.RpcFinished.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// Drives the local player's plane each physics step: movement, speed floor per plane, roll, chase
/// camera, boost gauge with cooldown, brake, checkpoint pickup and the finish at the goal. All
/// shared UI and boost state lives on netManager, so these rules act on that object.
/// </summary>
public class NetworkPlayer : NetworkBehaviour
{
    /// <summary>
    /// Found by name in Start on the local player. Every rule in FixedUpdate reads or writes its
    /// flags, images and loadJson data, so it must be set before the first physics step.
    /// </summary>
    [Header("Script references")]
    public NetworkGameManager netManager;

    /// <summary>
    /// Main camera transform, taken once in Start. FixedUpdate overwrites its position and rotation
    /// every step.
    /// </summary>
    private Transform cameraTransform;

    /// <summary>
    /// Speed in game units: the plane advances speed × 4 units per second and the label shows speed
    /// × 5. Example: speed 14 moves 56 units per second and reads 70.
    /// </summary>
    public float speed;

    /// <summary>
    /// Accumulated bank angle in degrees. The horizontal stick raises it, it is clamped to ±55 and
    /// eased back by 0.6 each step, and its negative is written to the local Z angle.
    /// </summary>
    private float rotationZ = 0f;

    public Text SpeedText;

    /// <summary>
    /// Stays false until the first step where netManager.count is false. Then the loaded start
    /// speed is applied once and never reloaded.
    /// </summary>
    private bool setPlayerSpeed;

    /// <summary>
    /// While true, speed is zeroed every step, which also selects the fixed camera and blocks the
    /// goal finish.
    /// </summary>
    public bool dead;

    public bool finished;

    private void Start()
    {
        // Input, camera and shared UI handling must run on one object per client, so only the
        // locally owned player keeps this component.
        if (isLocalPlayer)
        {
            // GameObject.Find returns null when no object has that name, so a scene without
            // objects named UI and Speed fails here with a NullReferenceException.
            netManager = GameObject.Find("UI").GetComponent<NetworkGameManager>();
            SpeedText = GameObject.Find("Speed").GetComponent<Text>();
            cameraTransform = Camera.main.transform;
        }
        else
        {
            // Destroys only this component, not the plane's GameObject. The other player's copy
            // stays in the scene but never reads local input or touches the shared UI.
            Destroy(this);
        }
    }

    private void FixedUpdate()
    {
        // MainModule is a struct wrapper whose setters write straight to the particle system, so
        // assigning fields on this local copy later in the step changes the live effect.
        var AccelerationParticleSystemMain = netManager.AccelerationParticleSystem.main;

        // In FixedUpdate, Time.deltaTime returns the fixed step. Example: with a 0.02 s step and
        // speed 14, the plane moves 1.12 units along its nose.
        transform.position += transform.forward * Time.deltaTime * speed * 4f;

        // Climbing costs speed and diving adds it, at 5 per second scaled by the nose's vertical
        // component. With the nose straight up, the plane loses 0.1 per 0.02 s step.
        speed -= transform.forward.y * Time.deltaTime * 5f;

        // The label is written before the count, crash, floor, brake and boost changes below, so
        // it shows the value from partway through the step.
        SpeedText.text = (speed * 5f).ToString("f0");

        // A zero here also bypasses every plane floor below, since those only lift nonzero speeds.
        if (netManager.count)
        {
            speed = 0f;
        }

        // Runs after the count check, so the first step with count false replaces the zero with
        // LoadedSpeed. Later steps keep whatever speed the plane has.
        if (setPlayerSpeed == false)
        {
            if (!netManager.count)
            {
                speed = netManager.loadJson.LoadedSpeed;
                setPlayerSpeed = true;
            }
        }

        // Applied after the load, so a crashed plane stays at zero even on the step the start
        // speed would be loaded.
        if (dead)
        {
            speed = 0;
        }

        // Full stick adds 2 degrees of bank per step before the 0.6 decay, a net 1.4, so about 40
        // steps reach the 55 limit.
        rotationZ += (CrossPlatformInputManager.GetAxis("HorizontalJoy") * 2f);//joystick turning speed

        // Each plane index has its own minimum speed and turn and pitch rates, and the highest
        // bought handling stage picks the rates. The turn rate is in degrees per second; the pitch
        // is a per-step angle scaled by stick deflection.
        if (netManager.loadJson.chosenPlaneJson == 0)
        {
            // The floor lifts any nonzero speed below it, negative values included. It leaves
            // exactly zero alone, so a plane held by count, crashed or stopped stays still.
            if (speed < 14f && speed != 0f)
            {
                speed = 14f;
            }

            if (netManager.loadJson.BoughtSPPStage3Handling)
            {
                // RotateAround about world up through the plane's own position yaws it in place.
                // Example: 23 degrees per second at full stick turns 0.46 degrees per 0.02 s step.
                transform.RotateAround(transform.position, Vector3.up, CrossPlatformInputManager.GetAxis("HorizontalJoy") * 23f * Time.deltaTime);//joystick left/right turning power
                // Rotate works in local space, so a positive VerticalJoy value gives a negative X
                // turn, which raises the nose.
                transform.Rotate(-CrossPlatformInputManager.GetAxis("VerticalJoy") * 0.5f, 0, -CrossPlatformInputManager.GetAxis("HorizontalJoy"));//joystick up/down plane pitch
            }
            else if (netManager.loadJson.BoughtSPPStage2Handling)
            {
                transform.RotateAround(transform.position, Vector3.up, CrossPlatformInputManager.GetAxis("HorizontalJoy") * 20f * Time.deltaTime);//joystick left/right turning power
                transform.Rotate(-CrossPlatformInputManager.GetAxis("VerticalJoy") * 0.4f, 0, -CrossPlatformInputManager.GetAxis("HorizontalJoy"));//joystick up/down plane pitch
            }
            else if (netManager.loadJson.BoughtSPPStage1Handling)
            {
                transform.RotateAround(transform.position, Vector3.up, CrossPlatformInputManager.GetAxis("HorizontalJoy") * 17f * Time.deltaTime);//joystick left/right turning power
                transform.Rotate(-CrossPlatformInputManager.GetAxis("VerticalJoy") * 0.3f, 0, -CrossPlatformInputManager.GetAxis("HorizontalJoy"));//joystick up/down plane pitch
            }
            else
            {
                transform.RotateAround(transform.position, Vector3.up, CrossPlatformInputManager.GetAxis("HorizontalJoy") * 15f * Time.deltaTime);//joystick left/right turning power
                transform.Rotate(-CrossPlatformInputManager.GetAxis("VerticalJoy") * 0.2f, 0, -CrossPlatformInputManager.GetAxis("HorizontalJoy"));//joystick up/down plane pitch
            }
        }

        // The P47, F16 and JET blocks begin at the previous plane's stage 1 rates. Each stage then
        // adds 3 degrees per second of turn and 0.1 of pitch.
        if (netManager.loadJson.chosenPlaneJson == 1)
        {
            if (speed < 24f && speed != 0f)
            {
                speed = 24f;
            }

            if (netManager.loadJson.BoughtP47Stage3Handling)
            {
                transform.RotateAround(transform.position, Vector3.up, CrossPlatformInputManager.GetAxis("HorizontalJoy") * 26f * Time.deltaTime);//joystick left/right turning power
                transform.Rotate(-CrossPlatformInputManager.GetAxis("VerticalJoy") * 0.6f, 0, -CrossPlatformInputManager.GetAxis("HorizontalJoy"));//joystick up/down plane pitch
            }
            else if (netManager.loadJson.BoughtP47Stage2Handling)
            {
                transform.RotateAround(transform.position, Vector3.up, CrossPlatformInputManager.GetAxis("HorizontalJoy") * 23f * Time.deltaTime);//joystick left/right turning power
                transform.Rotate(-CrossPlatformInputManager.GetAxis("VerticalJoy") * 0.5f, 0, -CrossPlatformInputManager.GetAxis("HorizontalJoy"));//joystick up/down plane pitch
            }
            else if (netManager.loadJson.BoughtP47Stage1Handling)
            {
                transform.RotateAround(transform.position, Vector3.up, CrossPlatformInputManager.GetAxis("HorizontalJoy") * 20f * Time.deltaTime);//joystick left/right turning power
                transform.Rotate(-CrossPlatformInputManager.GetAxis("VerticalJoy") * 0.4f, 0, -CrossPlatformInputManager.GetAxis("HorizontalJoy"));//joystick up/down plane pitch
            }
            else
            {
                transform.RotateAround(transform.position, Vector3.up, CrossPlatformInputManager.GetAxis("HorizontalJoy") * 17f * Time.deltaTime);//joystick left/right turning power
                transform.Rotate(-CrossPlatformInputManager.GetAxis("VerticalJoy") * 0.3f, 0, -CrossPlatformInputManager.GetAxis("HorizontalJoy"));//joystick up/down plane pitch
            }
        }

        if (netManager.loadJson.chosenPlaneJson == 2)
        {
            if (speed < 34f && speed != 0f)
            {
                speed = 34f;
            }

            if (netManager.loadJson.BoughtF16Stage3Handling)
            {
                transform.RotateAround(transform.position, Vector3.up, CrossPlatformInputManager.GetAxis("HorizontalJoy") * 29f * Time.deltaTime);//joystick left/right turning power
                transform.Rotate(-CrossPlatformInputManager.GetAxis("VerticalJoy") * 0.7f, 0, -CrossPlatformInputManager.GetAxis("HorizontalJoy"));//joystick up/down plane pitch
            }
            else if (netManager.loadJson.BoughtF16Stage2Handling)
            {
                transform.RotateAround(transform.position, Vector3.up, CrossPlatformInputManager.GetAxis("HorizontalJoy") * 26f * Time.deltaTime);//joystick left/right turning power
                transform.Rotate(-CrossPlatformInputManager.GetAxis("VerticalJoy") * 0.6f, 0, -CrossPlatformInputManager.GetAxis("HorizontalJoy"));//joystick up/down plane pitch
            }
            else if (netManager.loadJson.BoughtF16Stage1Handling)
            {
                transform.RotateAround(transform.position, Vector3.up, CrossPlatformInputManager.GetAxis("HorizontalJoy") * 23f * Time.deltaTime);//joystick left/right turning power
                transform.Rotate(-CrossPlatformInputManager.GetAxis("VerticalJoy") * 0.5f, 0, -CrossPlatformInputManager.GetAxis("HorizontalJoy"));//joystick up/down plane pitch
            }
            else
            {
                transform.RotateAround(transform.position, Vector3.up, CrossPlatformInputManager.GetAxis("HorizontalJoy") * 20f * Time.deltaTime);//joystick left/right turning power
                transform.Rotate(-CrossPlatformInputManager.GetAxis("VerticalJoy") * 0.4f, 0, -CrossPlatformInputManager.GetAxis("HorizontalJoy"));//joystick up/down plane pitch
            }
        }

        // An index outside 0 to 3 matches none of these four blocks, so that plane gets no speed
        // floor, yaw or pitch; only the bank below still applies.
        if (netManager.loadJson.chosenPlaneJson == 3)
        {
            if (speed < 44f && speed != 0f)
            {
                speed = 44f;
            }

            if (netManager.loadJson.BoughtJETStage3Handling)
            {
                transform.RotateAround(transform.position, Vector3.up, CrossPlatformInputManager.GetAxis("HorizontalJoy") * 32f * Time.deltaTime);//joystick left/right turning power
                transform.Rotate(-CrossPlatformInputManager.GetAxis("VerticalJoy") * 0.8f, 0, -CrossPlatformInputManager.GetAxis("HorizontalJoy"));//joystick up/down plane pitch
            }
            else if (netManager.loadJson.BoughtJETStage2Handling)
            {
                transform.RotateAround(transform.position, Vector3.up, CrossPlatformInputManager.GetAxis("HorizontalJoy") * 29f * Time.deltaTime);//joystick left/right turning power
                transform.Rotate(-CrossPlatformInputManager.GetAxis("VerticalJoy") * 0.7f, 0, -CrossPlatformInputManager.GetAxis("HorizontalJoy"));//joystick up/down plane pitch
            }
            else if (netManager.loadJson.BoughtJETStage1Handling)
            {
                transform.RotateAround(transform.position, Vector3.up, CrossPlatformInputManager.GetAxis("HorizontalJoy") * 26f * Time.deltaTime);//joystick left/right turning power
                transform.Rotate(-CrossPlatformInputManager.GetAxis("VerticalJoy") * 0.6f, 0, -CrossPlatformInputManager.GetAxis("HorizontalJoy"));//joystick up/down plane pitch
            }
            else
            {
                transform.RotateAround(transform.position, Vector3.up, CrossPlatformInputManager.GetAxis("HorizontalJoy") * 23f * Time.deltaTime);//joystick left/right turning power
                transform.Rotate(-CrossPlatformInputManager.GetAxis("VerticalJoy") * 0.5f, 0, -CrossPlatformInputManager.GetAxis("HorizontalJoy"));//joystick up/down plane pitch
            }
        }

        rotationZ = Mathf.Clamp(rotationZ, -55f, 55f);
        // Writing the Z angle here replaces the roll from this step's Rotate calls. After each
        // step the visible bank is -rotationZ, at most 55 degrees either way.
        transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y, -rotationZ);

        // The decay runs after the angle is applied, so it shows on the next step. Released from
        // 55, the bank takes about 92 steps to ease back.
        if (rotationZ > 0)
        {
            rotationZ -= 0.6f;//plane's tilt power
        }
        else if (rotationZ < 0)
        {
            rotationZ += 0.6f;//plane's tilt power
        }

        if (speed != 0)
        {
            // The chase target is 0.1 ahead of and 5.2 above the plane, and the camera moves 5% of
            // the way there each step, so it trails a moving plane. Example: at 1.12 units per
            // step the steady lag is 0.95 × 1.12 / 0.05, about 21 units.
            Vector3 direction = transform.position + transform.forward * .1f + Vector3.up * 5.2f;

            float tillt = .95f;//follower's tilt power

            cameraTransform.position = (cameraTransform.position - transform.forward * .001f) * tillt + direction * (1f - tillt);//main cam distance from player
            cameraTransform.LookAt(transform.position + transform.forward * 5f);
        }
        else if (speed == 0)
        {
            // With speed zero the smoothing is skipped. The camera snaps to a fixed spot 20 behind
            // and 5.2 above, so a held or crashed plane is framed at once.
            cameraTransform.position = transform.position - transform.forward * 20f + Vector3.up * 5.2f;
            cameraTransform.LookAt(transform.position + transform.forward * 10f);
        }

        // The ready look applies whenever the gauge is off cooldown, whatever isBoosting is. The
        // two later branches split the cooldown case by isBoosting.
        if (!netManager.OnCooldown)
        {
            netManager.AccelerationParticleEmissionModule.enabled = true;

            AccelerationParticleSystemMain.startColor = new Color(0f, 1f, 0.23f, 1f);
            AccelerationParticleSystemMain.startSpeed = 20f;

            netManager.AccelerationParticleEmissionModule.rateOverTime = 45f;
            AccelerationParticleSystemMain.startLifetime = 3f;

            netManager.AccelerationButton.GetComponent<Image>().color = Color.green;

            netManager.AccelerationButtonCircleBackgroundImage.GetComponent<Image>().color = new Color32(0, 200, 0, 150);
        }
        else if (netManager.OnCooldown && !netManager.isBoosting)
        {
            netManager.AccelerationParticleEmissionModule.enabled = false;

            netManager.AccelerationButton.GetComponent<Image>().color = Color.black;

            netManager.AccelerationButtonCircleBackgroundImage.GetComponent<Image>().color = new Color32(0, 200, 0, 45);
        }

        else if (netManager.OnCooldown && netManager.isBoosting)
        {
            // Runs after the camera block above has already moved the camera this step. On these
            // steps the camera is therefore smoothed twice, the second time toward a higher point
            // and with a heavier factor per plane.
            if (netManager.loadJson.chosenPlaneJson == 0)// SPP
            {
                Vector3 direction = transform.position + transform.forward * .1f + Vector3.up * 5.2f;

                float tillt = .955f;//follower's tilt power

                cameraTransform.position = (cameraTransform.position - transform.forward * .00001f) * tillt + direction * (1f - tillt);//main cam distance from player
                cameraTransform.LookAt(transform.position + transform.forward * 10f);
            }
            else if (netManager.loadJson.chosenPlaneJson == 1)// P47
            {
                Vector3 direction = transform.position + transform.forward * .1f + Vector3.up * 6.2f;

                float tillt = .955f;//follower's tilt power

                cameraTransform.position = (cameraTransform.position - transform.forward * .00001f) * tillt + direction * (1f - tillt);//main cam distance from player
                cameraTransform.LookAt(transform.position + transform.forward * 10f);
            }
            else if (netManager.loadJson.chosenPlaneJson == 2)// F16
            {
                Vector3 direction = transform.position + transform.forward * .1f + Vector3.up * 6.2f;

                float tillt = .96f;//follower's tilt power

                cameraTransform.position = (cameraTransform.position - transform.forward * .00001f) * tillt + direction * (1f - tillt);//main cam distance from player
                cameraTransform.LookAt(transform.position + transform.forward * 10f);
            }
            else if (netManager.loadJson.chosenPlaneJson == 3)// JET
            {
                Vector3 direction = transform.position + transform.forward * .1f + Vector3.up * 7.2f;

                float tillt = .97f;//follower's tilt power

                cameraTransform.position = (cameraTransform.position - transform.forward * .00001f) * tillt + direction * (1f - tillt);//main cam distance from player
                cameraTransform.LookAt(transform.position + transform.forward * 10f);
            }

            netManager.AccelerationParticleEmissionModule.enabled = true;

            AccelerationParticleSystemMain.startColor = new Color(0f, 0.85f, 1f, 1f);
            AccelerationParticleSystemMain.startSpeed = 50f;

            netManager.AccelerationParticleEmissionModule.rateOverTime = 80f;
            AccelerationParticleSystemMain.startLifetime = 2f;

            // In this branch the background ring drains 1/30 per second, so a full ring empties in
            // 30 s. Image.fillAmount clamps to the 0 to 1 range.
            netManager.AccelerationButtonCircleBackgroundImage.fillAmount -= 1f / 30f * Time.deltaTime;

            netManager.AccelerationButton.GetComponent<Image>().color = new Color32(0, 200, 255, 255);
            netManager.AccelerationButtonCircleBackgroundImage.GetComponent<Image>().color = new Color32(0, 200, 255, 150);
        }

        if (netManager.Charges)
        {
            // Charging refills the background ring at 1/18 per second, so it goes from empty to
            // full in 18 s.
            netManager.AccelerationButtonCircleBackgroundImage.fillAmount += 1f / 18f * Time.deltaTime;
        }
        else if (!netManager.Charges)
        {
            netManager.AccelerationButtonCircleBackgroundImage.fillAmount = netManager.AccelerationButtonCircleBackgroundImage.fillAmount;
        }

        // The brake comes after the floors, so it can dip speed below the plane's floor only until
        // the next step lifts it back. At 4 per second it removes 0.08 per 0.02 s step.
        if (netManager.decelerationButtonDown)
        {
            netManager.DecelerationButtonSpeedImage.color = new Color32(255, 255, 255, 100);
            netManager.DecelerationButtonImage.color = new Color32(255, 255, 255, 100);

            speed -= 4f * Time.deltaTime;
        }
        else
        {
            netManager.DecelerationButtonSpeedImage.color = new Color32(255, 255, 255, 255);
            netManager.DecelerationButtonImage.color = new Color32(255, 255, 255, 200);
        }

        // While the boost ring is empty, the depleted label's alpha follows sin(Time.time × 4),
        // completing one cycle about every 1.57 s.
        if (netManager.AccelerationButtonCircleImage.fillAmount == 0)
        {
            netManager.AccelerationDepletedText.color = new Color(255f, 255f, 255f, Mathf.Sin(Time.time * 4));
        }

        if (netManager.accelerationButtonDown)
        {
            // Comparing to exactly 0 works because fillAmount clamps the drain below at 0.
            if (netManager.AccelerationButtonCircleImage.fillAmount == 0)
            {
                netManager.isBoosting = false;
                netManager.Charges = false;

                netManager.AccelerationButtonSpeedImage.color = new Color32(255, 255, 255, 100);
                SpeedText.color = new Color32(255, 180, 0, 255);

                // StartCoroutine runs UsedUpAcceleration up to its first wait at once, which sets
                // OnCooldown. Holding the button on an empty ring therefore starts just one
                // cooldown.
                if (!netManager.OnCooldown)
                {
                    StartCoroutine(UsedUpAcceleration());
                }

                netManager.AccelerationParticleEmissionModule.enabled = false;
            }
            else if (netManager.AccelerationButtonCircleImage.fillAmount != 0)
            {
                netManager.isBoosting = true;
                netManager.Charges = false;

                SpeedText.color = new Color32(0, 200, 255, 255);
                netManager.AccelerationButtonSpeedImage.color = new Color32(0, 200, 255, 100);
                netManager.AccelerationButtonImage.color = new Color32(255, 255, 255, 100);

                netManager.AccelerationButtonCircleImage.color = new Color32(0, 200, 255, 255);

                // The boost ring drains 1/4.5 per second while held. Example: a ring at 0.5 gives
                // 2.25 s of boost.
                netManager.AccelerationButtonCircleImage.fillAmount -= 1f / 4.5f * Time.deltaTime;

                netManager.AccelerationParticleEmissionModule.enabled = true;

                // Boost adds speed per second by plane and its highest bought boost power stage
                // (stage 3 is tested first). The JET base rate of 3 over a
                // full 4.5 s gauge adds 13.5 speed, shown as 67.5.
                if (netManager.loadJson.chosenPlaneJson == 0)// SPP
                {
                    if (netManager.loadJson.BoughtSPPStage3BoostPower)
                    {
                        speed += 1.7f * Time.deltaTime;
                    }
                    else if (netManager.loadJson.BoughtSPPStage2BoostPower)
                    {
                        speed += 1.3f * Time.deltaTime;
                    }
                    else if (netManager.loadJson.BoughtSPPStage1BoostPower)
                    {
                        speed += 1f * Time.deltaTime;
                    }
                    else
                    {
                        speed += 0.7f * Time.deltaTime;
                    }
                }
                else if (netManager.loadJson.chosenPlaneJson == 1)// P47
                {
                    // Example: the P47 base rate of 1.2 over a full 4.5 s ring adds 5.4 speed,
                    // shown as 27.
                    if (netManager.loadJson.BoughtP47Stage3BoostPower)
                    {
                        speed += 2.3f * Time.deltaTime;
                    }
                    else if (netManager.loadJson.BoughtP47Stage2BoostPower)
                    {
                        speed += 1.8f * Time.deltaTime;
                    }
                    else if (netManager.loadJson.BoughtP47Stage1BoostPower)
                    {
                        speed += 1.5f * Time.deltaTime;
                    }
                    else
                    {
                        speed += 1.2f * Time.deltaTime;
                    }
                }
                else if (netManager.loadJson.chosenPlaneJson == 2)// F16
                {
                    // Example: the F16 stage 3 rate of 3.2 over a full 4.5 s ring adds 14.4 speed,
                    // shown as 72.
                    if (netManager.loadJson.BoughtF16Stage3BoostPower)
                    {
                        speed += 3.2f * Time.deltaTime;
                    }
                    else if (netManager.loadJson.BoughtF16Stage2BoostPower)
                    {
                        speed += 2.7f * Time.deltaTime;
                    }
                    else if (netManager.loadJson.BoughtF16Stage1BoostPower)
                    {
                        speed += 2.3f * Time.deltaTime;
                    }
                    else
                    {
                        speed += 2f * Time.deltaTime;
                    }
                }
                else if (netManager.loadJson.chosenPlaneJson == 3)// JET
                {
                    if (netManager.loadJson.BoughtJETStage3BoostPower)
                    {
                        speed += 4.2f * Time.deltaTime;
                    }
                    else if (netManager.loadJson.BoughtJETStage2BoostPower)
                    {
                        speed += 3.7f * Time.deltaTime;
                    }
                    else if (netManager.loadJson.BoughtJETStage1BoostPower)
                    {
                        speed += 3.3f * Time.deltaTime;
                    }
                    else
                    {
                        speed += 3f * Time.deltaTime;
                    }
                }
            }
        }
        else if (!netManager.accelerationButtonDown)
        {
            // Releasing the button always ends boosting. Refilling is allowed only off cooldown;
            // during cooldown it stays off until UsedUpAcceleration sets Charges back.
            netManager.AccelerationButtonImage.color = new Color32(255, 255, 255, 200);

            netManager.isBoosting = false;

            if (!netManager.OnCooldown)
            {
                netManager.AccelerationButtonSpeedImage.color = new Color32(255, 255, 255, 255);
                netManager.Charges = true;
            }
            else if (netManager.OnCooldown)
            {
                netManager.AccelerationButtonImage.color = new Color32(255, 255, 255, 100);
                netManager.AccelerationButtonSpeedImage.color = new Color32(255, 255, 255, 100);
                netManager.Charges = false;
            }

            // The orange speed label and green ring mark the idle state; the boost branch above
            // sets them blue.
            SpeedText.color = new Color32(255, 180, 0, 255);
            netManager.AccelerationButtonCircleImage.color = new Color32(0, 200, 0, 200);

            netManager.AccelerationParticleEmissionModule.enabled = false;
        }
    }

    /// <summary>
    /// Holds the boost in cooldown for 4 s of scaled game time, then reenables charging and hides
    /// the depleted label. After another 0.2 s it resets the label colour that the blink had been
    /// changing.
    /// </summary>
    private IEnumerator UsedUpAcceleration()
    {
        netManager.AccelerationDepletedText.enabled = true;
        netManager.Charges = false;
        netManager.OnCooldown = true;
        yield return new WaitForSeconds(4f);
        netManager.Charges = true;
        netManager.OnCooldown = false;
        netManager.AccelerationDepletedText.enabled = false;
        yield return new WaitForSeconds(.2f);
        netManager.AccelerationDepletedText.color = new Color32(255, 255, 255, 100);
    }

    /// <summary>
    /// This runs only on the local player's object. The checkpoint is destroyed after counting, so
    /// passing through it again cannot count it twice. The goal sends this player's time to the
    /// host once, on the first pass, and not after a crash.
    /// </summary>
    public void OnTriggerEnter(Collider other)
    {
        // Any collider tagged Checkpoint counts, whatever the plane's state, including after a
        // crash or a finish.
        if (other.transform.tag == "Checkpoint")
        {
            netManager.AddCheckpoint();
            Destroy(other.gameObject);
        }
        else if (other.transform.tag == "Goal" && !finished && !dead)
        {
            finished = true;
            // netManager.time is read on this client at the moment of contact and travels as the
            // command argument.
            CmdFinished(netManager.time);
        }
    }

    /// <summary>
    /// Runs on the host, where only the host's own plane is the local player, and passes the time
    /// on to both players as the host's or the opponent's finish.
    /// </summary>
    [Command]
    public void CmdFinished(float finishTime)
    {
        netManager.RpcFinished(finishTime, isLocalPlayer);
    }
}
