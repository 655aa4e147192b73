/*
 * Runs a player's boost: a follow camera, the boost button colours, a particle effect and a fill
 * bar. Each physics step, FixedUpdate reads the player's speed, the plane index from loadJson, and
 * the OnCooldown and isBoosting flags to place the main camera and style the button and particles.
 * Booster adds the loaded boost power to the player's speed and starts two coroutines. ResetSpeed
 * takes the bonus back after 4.5 seconds and turns Charges on, and ActivateCooldown keeps
 * OnCooldown true for 20 seconds. Start also runs the cooldown, so no boost is possible in the
 * first 20 seconds.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Networking;

public class NetworkBoost : NetworkBehaviour
{

	/// <summary>
	/// The NetworkPlayer on the same GameObject; its speed and SpeedText are read and changed here.
	/// </summary>
	private NetworkPlayer player;

    /// <summary>
    /// Supplies the chosen plane index, of which 0 to 3 are handled, and the boost power added to
    /// speed.
    /// </summary>
    public LoadJson loadJson;


    [SerializeField]	public RectTransform BoostButton;
    [SerializeField]	private RectTransform BoostButtonBackground;
    public Image BoostButtonBackgroundImage;
    /// <summary>
    /// True from the start of a cooldown until 20 seconds later; Booster does nothing while it is
    /// set.
    /// </summary>
    [SerializeField]	private bool OnCooldown;
    /// <summary>
    /// True only between Booster and the end of ResetSpeed, that is, during the 4.5-second boost.
    /// </summary>
    [SerializeField]    private bool isBoosting;

    private Transform cameraTransform;
	private Transform target;
	private Vector3 velocity = Vector3.one;

    [SerializeField]    private ParticleSystem BoostAvailableParticle;
    /// <summary>
    /// ParticleSystem modules are struct handles that write through to the system, so changing this
    /// stored emission module later still affects the particles.
    /// </summary>
    private ParticleSystem.EmissionModule BoostAvailable;

    /// <summary>
    /// While true, the fill bar grows every physics step; Booster clears it and ResetSpeed sets it,
    /// and it starts false, so the bar first grows after a boost ends.
    /// </summary>
    public bool Charges;

    

	// Use this for initialization
	void Start()
	{
		// Camera.main is looked up once, so this script keeps moving the camera that was main at
		// start.
		cameraTransform = Camera.main.transform;

        // Start runs before the first FixedUpdate, so player and BoostAvailable are set before
        // FixedUpdate uses them.
        player = GetComponent<NetworkPlayer>();

        BoostAvailable = BoostAvailableParticle.emission;

        isBoosting = false;
        // Keeps OnCooldown true for the first 20 seconds after start, so Booster is ignored until
        // then.
        StartCoroutine(ActivateCooldown());
		
	}

	void FixedUpdate()
	{
        // The main module is also a write-through struct handle; it is fetched each step and
        // written in the particle branches below.
        var BoostAvailableParticleMain = BoostAvailableParticle.main;
        // While moving, the camera eases toward a point above the plane; at zero speed it jumps to
        // a fixed place behind it.
        if (player.speed != 0)
        {
            // Each plane index has its own height, forward offset, damping and look-ahead; an
            // index other than 0 to 3 leaves the moving camera where it is.
            if (loadJson.chosenPlaneJson == 0)
            {
                Vector3 point = transform.position + transform.forward * 0.1f + Vector3.up * 7.2f;
                float damping = 0.95f;

                // Exponential smoothing: each step keeps the damping share of the old position and
                // adds (1 - damping) of the target. With damping 0.95 and the camera 10 units from
                // the target, it is 9.5 away after one step and about 5.99 after ten (0.95^10 ≈
                // 0.599); the 0.00001 forward shift is negligible next to that.
                cameraTransform.position = (cameraTransform.position - transform.forward * 0.00001f) * damping + point * (1 - damping);

                // LookAt runs after the move, so the camera aims from its new position at a point
                // 20 units ahead of the plane.
                cameraTransform.LookAt(transform.position + transform.forward * 20);

            }
            else if (loadJson.chosenPlaneJson  == 1)
            {
                Vector3 point = transform.position + transform.forward * 0.1f + Vector3.up * 8.2f;
                float damping = 0.95f;

                cameraTransform.position = (cameraTransform.position - transform.forward * 0.00001f) * damping + point * (1 - damping);

                cameraTransform.LookAt(transform.position + transform.forward * 20);

            }
            else if (loadJson.chosenPlaneJson == 2)
            {
                // Plane 2 uses a smaller forward offset, higher damping and therefore a slower
                // follow, and a closer look-ahead of 15.
                Vector3 point = transform.position + transform.forward * 0.01f + Vector3.up * 8.2f;
                float damping = 0.955f;

                cameraTransform.position = (cameraTransform.position - transform.forward * 0.00001f) * damping + point * (1 - damping);

                cameraTransform.LookAt(transform.position + transform.forward * 15);

            }
            else if (loadJson.chosenPlaneJson == 3)
            {
                // Plane 3 follows slowest of the four: damping 0.965 keeps 96.5% of the old
                // position each step, and the camera looks only 5 units ahead.
                Vector3 point = transform.position + transform.forward * 0.1f + Vector3.up * 8.2f;
                float damping = 0.965f;

                cameraTransform.position = (cameraTransform.position - transform.forward * 0.00001f) * damping + point * (1 - damping);

                cameraTransform.LookAt(transform.position + transform.forward * 5);

            }


        }
        else if (player.speed ==0)
        {
            // No smoothing here: a plane at the origin facing +Z puts the camera at (0, 5.2, -25).
            cameraTransform.position = transform.position - transform.forward * 25 + Vector3.up * 5.2f;
            cameraTransform.LookAt(transform.position + transform.forward * 10);


        }

        // Three states are checked in order: ready, cooling after a boost, and boosting;
        // isBoosting matters only while OnCooldown is true.
        if (!OnCooldown)
        {
            BoostAvailable.enabled = true;
            // Ready look: green particles at speed 20, 45 per second, each living 3 seconds, and a
            // fully green button.
            BoostAvailableParticleMain.startColor = new Color(0 , 1, 0.23f , 1);
            BoostAvailableParticleMain.startSpeed = 20;
            BoostAvailable.rateOverTime = 45;
            BoostAvailableParticleMain.startLifetime = 3;

            BoostButton.GetComponent<Image>().color = Color.green;
            BoostButtonBackground.GetComponent<Image>().color = new Color32(0, 200, 0, 150);
        }
        else if (OnCooldown && !isBoosting)
        {
            // Cooling look: particles off and the button black, with the background still green
            // but at alpha 45 instead of 150.
            BoostAvailable.enabled = false;

            BoostButton.GetComponent<Image>().color = Color.black;
            BoostButtonBackground.GetComponent<Image>().color = new Color32(0, 200, 0, 45);
        }
        else if (OnCooldown && isBoosting)
        {
            // This runs after the speed-based camera block in the same step, so it smooths again
            // from the position just set, and its LookAt, 10 units ahead, is the one that holds.
            if (loadJson.chosenPlaneJson == 0)
            {
                Vector3 point = transform.position + transform.forward * 0.1f + Vector3.up * 5.2f;
                float damping = 0.955f;

                cameraTransform.position = (cameraTransform.position - transform.forward * 0.00001f) * damping + point * (1 - damping);

                cameraTransform.LookAt(transform.position + transform.forward * 10);

            }
            else if (loadJson.chosenPlaneJson == 1)
            {
                Vector3 point = transform.position + transform.forward * 0.1f + Vector3.up * 6.2f;
                float damping = 0.955f;

                cameraTransform.position = (cameraTransform.position - transform.forward * 0.00001f) * damping + point * (1 - damping);

                cameraTransform.LookAt(transform.position + transform.forward * 10);

            }
            else if (loadJson.chosenPlaneJson == 2)
            {
                Vector3 point = transform.position + transform.forward * 0.1f + Vector3.up * 6.2f;
                float damping = 0.96f;

                cameraTransform.position = (cameraTransform.position - transform.forward * 0.00001f) * damping + point * (1 - damping);

                cameraTransform.LookAt(transform.position + transform.forward * 10);

            }
            else if (loadJson.chosenPlaneJson == 3)
            {
                Vector3 point = transform.position + transform.forward * 0.1f + Vector3.up * 7.2f;
                float damping = 0.97f;

                cameraTransform.position = (cameraTransform.position - transform.forward * 0.00001f) * damping + point * (1 - damping);

                cameraTransform.LookAt(transform.position + transform.forward * 10);

            }


            // Boosting look: cyan particles that are faster (50), denser (80 per second) and
            // shorter-lived (2 seconds).
            BoostAvailable.enabled = true;
            BoostAvailableParticleMain.startColor = new Color(0, 0.85f, 1, 1);
            BoostAvailableParticleMain.startSpeed = 50;
            BoostAvailable.rateOverTime = 80;
            BoostAvailableParticleMain.startLifetime = 2;

            // The bar drains 2/60 per second; over a 4.5-second boost that is 4.5 × 2/60 = 0.15 of
            // the bar.
            BoostButtonBackgroundImage.fillAmount -= (2f/60) * Time.deltaTime;
            BoostButton.GetComponent<Image>().color =new Color32(0, 200, 255, 255);
            BoostButtonBackground.GetComponent<Image>().color = new Color32(0, 200, 255, 150);
        }

        // Refilling happens in any cooldown state, at 5/90 ≈ 0.056 per second, so the 0.15 lost in
        // a boost comes back in about 2.7 seconds; Image.fillAmount is clamped to 0..1, so growth
        // stops at full.
        if (Charges)
        {
            BoostButtonBackgroundImage.fillAmount += (5 / 90f) * Time.deltaTime;

        }
        else if (!Charges)
        {
            // Self-assignment, so the bar stays where it is while Charges is false.
            BoostButtonBackgroundImage.fillAmount = BoostButtonBackgroundImage.fillAmount;
        }

    }

    //BoostButton functions on Button OnClick()
	public void Booster()
	{

        
        // Ignored while OnCooldown is true, so repeated clicks during the 20-second cooldown have
        // no effect.
        if (!OnCooldown)
        {
            player.SpeedText.color = new Color32(0, 200, 255, 255);
            Charges = false;
            isBoosting = true;
            // ResetSpeed later subtracts loadJson.LoadedBoostPower as it is at that time, so speed
            // returns to its earlier value only if that value has not changed in between.
            player.speed += (loadJson.LoadedBoostPower);
            // The cooldown outlasts the boost by 20 − 4.5 = 15.5 seconds, which is how long the
            // button shows black.
            StartCoroutine(ActivateCooldown());
            StartCoroutine(ResetSpeed());





        }

	}

	/// <summary>
	/// WaitForSeconds counts scaled time, so a Time.timeScale of 0 pauses the cooldown.
	/// </summary>
	private IEnumerator ActivateCooldown()
	{
        OnCooldown = true;
        

        yield return new WaitForSeconds(20);
		OnCooldown = false;
	}

    private IEnumerator ResetSpeed()
    {
        // The boost lasts 4.5 seconds, as long as a full charge of the held boost lasts.
        yield return new WaitForSeconds(4.5f);
        // Takes back the bonus added by Booster, then restores the orange speed text and clears
        // isBoosting, so FixedUpdate switches to the cooling look.
        player.speed -= (loadJson.LoadedBoostPower);
        // Turns off the Kino.Motion component on the current main camera at the end of the boost.
        Camera.main.GetComponent<Kino.Motion>().enabled = false;
        player.SpeedText.color = new Color32(255, 180, 0, 255);
        isBoosting = false;
        // Setting Charges makes FixedUpdate start refilling the bar.
        Charges = true;
        yield return null;
    }


}
