// Stand-in for the Kino motion-blur image effect: a Behaviour on the camera that draws nothing.
namespace Kino
{
    public class Motion : UnityEngine.MonoBehaviour { }
}
