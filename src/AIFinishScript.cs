using UnityEngine;
using UnityStandardAssets.Vehicles.Aeroplane;

/// <summary>
/// Rival plane: its first pass through the goal records its finish in AIGameManager, which tells
/// the rivals apart by their controllers. The goal is hidden until the player's last checkpoint,
/// so a rival that passes the line before then is not counted.
/// </summary>
public class AIFinishScript : MonoBehaviour
{
    public AIGameManager AIgameManager;

    public void OnTriggerEnter(Collider other)
    {
        AeroplaneController controller = GetComponent<AeroplaneController>();
        float time = AIgameManager.managerTime;

        // The Finished flags keep a second pass through the goal from changing the time.
        if (other.transform.tag == "Goal" && controller == AIgameManager.AI1controller && AIgameManager.AI1Finished == false)
        {
            AIgameManager.AI1Time = time;
            AIgameManager.AI1Finished = true;
            AIgameManager.SetScore(AIgameManager.AI1Name, "time", time);
        }
        if (other.transform.tag == "Goal" && controller == AIgameManager.AI2controller && AIgameManager.AI2Finished == false)
        {
            AIgameManager.AI2Time = time;
            AIgameManager.AI2Finished = true;
            AIgameManager.SetScore(AIgameManager.AI2Name, "time", time);
        }
        if (other.transform.tag == "Goal" && controller == AIgameManager.AI3controller && AIgameManager.AI3Finished == false)
        {
            AIgameManager.AI3Time = time;
            AIgameManager.AI3Finished = true;
            AIgameManager.SetScore(AIgameManager.AI3Name, "time", time);
        }
    }
}
