/*
 * Numbers a row by its position among its siblings, and records that position for the player's own
 * row.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetSiblingScript : MonoBehaviour
{
    public AIGameManager AImanager;
    public Text posText;

    void Start ()
    {
        AImanager = GameObject.Find("UI").GetComponent<AIGameManager>();

        posText = GetComponentInChildren<Text> ();
        for (int i = 0; i < 5; i++) {
            // Sibling indexes start at zero, so the third row, at index 2, shows "3".
            posText.text = (transform.GetSiblingIndex() + 1).ToString();

        }

        // Assumes at least two children, where the second child's Text holds the row's name.
        if (transform.GetChild(1).GetComponent<Text>().text == AImanager.PlayerName)
        {
            AImanager.playerPosition = (transform.GetSiblingIndex() + 1);
        }
    }
}
