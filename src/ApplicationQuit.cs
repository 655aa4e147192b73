using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class ApplicationQuit : MonoBehaviour
{
    public GameObject LevelSelectPanel, CustomizationPanel, AdsPanel, OptionsPanel, quitPanel, Tint;

    private void FixedUpdate()
    {
        if(Input.GetKey (KeyCode.Escape))
        {
            // Only opens when no other panel is shown; checking quitPanel too keeps a held Escape
            // from re-enabling it every physics step.
            if (!LevelSelectPanel.activeInHierarchy && !CustomizationPanel.activeInHierarchy && !AdsPanel.activeInHierarchy && !OptionsPanel.activeInHierarchy && !quitPanel.activeInHierarchy)
            {
                quitPanel.gameObject.SetActive(true); //Enable this panel to make sure that you really want to quit the game
                Tint.gameObject.SetActive(true);
            }
        }
    }
    public void ApplicationQuitMethod()
    {
        Application.Quit(); //This is how you shutdown, when the app is turned into EXE
    }
}
