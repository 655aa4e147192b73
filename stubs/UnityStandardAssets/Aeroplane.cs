// Stand-in for the Standard Assets' aeroplane: AeroplaneController, AeroplaneUserControl2Axis and
// AeroplaneAudio, small working replacements. The controller eases EnginePower toward its target,
// moves the plane forward by it and turns it by the roll and pitch input.
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

namespace UnityStandardAssets.Vehicles.Aeroplane
{
    public class AeroplaneController : MonoBehaviour
    {
        public float MaxEnginePower = 40f;
        public float AIMaxEnginePower;
        public float originalEnginePower;
        public float m_RollEffect = 1f;
        public float m_PitchEffect = 1f;
        public float Acceleration = 0.2f;
        public float Throttle;
        public float EnginePower;
        public float RollInput { get; private set; }
        public float PitchInput { get; private set; }

        Rigidbody body;

        void Awake() { body = GetComponent<Rigidbody>(); }

        /// <summary>Takes the pilot's input: roll (left/right) and pitch (up/down), each -1 to 1.</summary>
        public void Move(float roll, float pitch)
        {
            RollInput = Mathf.Clamp(roll, -1f, 1f);
            PitchInput = Mathf.Clamp(pitch, -1f, 1f);
        }

        void FixedUpdate()
        {
            if (body != null && body.isKinematic) return;
            // An AI plane's power comes from AIMaxEnginePower, the player's from MaxEnginePower.
            float target = Throttle * (AIMaxEnginePower > 0f ? AIMaxEnginePower : MaxEnginePower);
            EnginePower += (target - EnginePower) * Mathf.Clamp01(Acceleration * Time.deltaTime);
            // Turn rates in degrees per second for full input.
            transform.RotateAround(transform.position, Vector3.up, RollInput * m_RollEffect * 90f * Time.deltaTime);
            transform.Rotate(-PitchInput * m_PitchEffect * 90f * Time.deltaTime, 0f, 0f);
            Vector3 step = transform.forward * EnginePower * Time.deltaTime;
            if (body != null) body.velocity = transform.forward * EnginePower;
            else transform.position += step;
        }
    }

    public class AeroplaneUserControl2Axis : MonoBehaviour
    {
        AeroplaneController aeroplane;

        void Awake() { aeroplane = GetComponent<AeroplaneController>(); }

        void FixedUpdate()
        {
            if (aeroplane == null) return;
            aeroplane.Move(CrossPlatformInputManager.GetAxis("HorizontalJoy"), CrossPlatformInputManager.GetAxis("VerticalJoy"));
        }
    }

    public class AeroplaneAudio : MonoBehaviour
    {
        public AudioSource m_EngineSoundSource;

        void Awake() { if (m_EngineSoundSource == null) m_EngineSoundSource = GetComponent<AudioSource>(); }

        public void StopEngineSound()
        {
            if (m_EngineSoundSource != null) m_EngineSoundSource.Stop();
        }
    }
}
