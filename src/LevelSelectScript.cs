/*
 * Runs a level-select screen with four chapters of six levels each. It colors the level slots by
 * progress, totals a chapter's stars, limits which levels can be played by star count, shows AP
 * advice, and loads the chosen level's scene. Start finds the LevelSetter object, clears every
 * chapter and level flag on it, and then paints the chapter that showPanels reports as shown.
 * StartingMethodForLevelSelect turns loadJson's objective flags into that chapter's star total,
 * writes unlock flags back, and ends by calling SelectedLevel, which fills the detail panel and
 * enables or disables the play button. LoadScene then raises one chapter flag and one level flag
 * on levelSetter and loads a build scene by index. Each method that reads the chapter tests
 * ShowsChapter1 to ShowsChapter4 in that order, so the first true flag wins.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The six level slots are fixed inspector references, each with an outline, index text, star image
/// and level image, plus a requirement object for slots 2 to 6. They are reused for every chapter;
/// switching chapter only changes which sprites, colors, flags and numbers get written into them.
/// </summary>
public class LevelSelectScript : MonoBehaviour
{
    /// <summary>
    /// loadJson is both read and written here: objective flags and currentAP are read, while the
    /// ChapterNStars totals and the UnlockedChNLk flags are written by
    /// StartingMethodForLevelSelect.
    /// </summary>
    [Header("References to scripts")]
    public LoadJson loadJson;
    public SaveJson saveJson;
    /// <summary>
    /// Only ShowsChapter1 to ShowsChapter4 are read from showPanels. When none of them is true,
    /// StartingMethodForLevelSelect and LoadScene do nothing, and SelectedLevel applies only its
    /// reset defaults.
    /// </summary>
    public ShowPanels showPanels;
    /// <summary>
    /// Whatever the inspector holds here is replaced in Start by the component found on the object
    /// named LevelSetter.
    /// </summary>
    public LevelSetter levelSetter;

    /// <summary>
    /// Slot number of the level shown in the detail panel. In this code only SelectedLevel writes
    /// it, always with 1 to 6; LoadScene also has branches for 7 to 10.
    /// </summary>
    public int selectedLevel;
    /// <summary>
    /// starSprite replaces emptyStarSprite on a slot's star image and on objective1Star once that
    /// level's objective is done. OutlineAndStarReset and the start of each SelectedLevel call put
    /// emptyStarSprite back.
    /// </summary>
    public Sprite starSprite;
    public Sprite emptyStarSprite;

    /// <summary>
    /// BackButtonScaleReset is the only method that touches these six transforms, setting each one
    /// back to unit scale.
    /// </summary>
    [Header("References to scripts")]
    public Transform L1ButtonTransform;
    public Transform L2ButtonTransform;
    public Transform L3ButtonTransform;
    public Transform L4ButtonTransform;
    public Transform L5ButtonTransform;
    public Transform L6ButtonTransform;

    // Level button images that show the actual levels
    public Sprite L1Sprite;
    public Sprite L2Sprite;
    public Sprite L3Sprite;
    public Sprite L4Sprite;
    public Sprite L5Sprite;
    public Sprite L6Sprite;

    /// <summary>
    /// Slot outlines and index texts use three colors here: green (0, 200, 0) for a done objective,
    /// blue (0, 50, 118) for the slot that the current star total has just opened, and red (200, 0,
    /// 0), which OutlineAndStarReset gives to slots 2 to 6.
    /// </summary>
    [Header("Level stars and texts")]

    // Text of stars
    public Text chapterStarsAmountText;

    // Outline that highlights level that player is on
    public Image L1Outline;
    // Text that indexes levels
    public Text L1IndexText;
    // Starts for selected level
    public Image Level1EmptyStarImage;
    // Image of the level
    public Image Level1Image;


    // Outline that highlights level that player is on
    public Image L2Outline;
    // Text that indexes levels
    public Text L2IndexText;
    // Starts for selected level
    public Image Level2EmptyStarImage;
    // Image of the level
    public Image Level2Image;
    // GameObject that hold requirement for Level 2
    public GameObject go_L2Requires;

    // Outline that highlights level that player is on
    public Image L3Outline;
    // Text that indexes levels
    public Text L3IndexText;
    // Starts for selected level
    public Image Level3EmptyStarImage;
    // Image of the level
    public Image Level3Image;
    // GameObject that hold requirement for Level 3
    public GameObject go_L3Requires;

    // Outline that highlights level that player is on
    public Image L4Outline;
    // Text that indexes levels
    public Text L4IndexText;
    // Starts for selected level
    public Image Level4EmptyStarImage;
    // Image of the level
    public Image Level4Image;
    // GameObject that hold requirement for Level 4
    public GameObject go_L4Requires;

    // Outline that highlights level that player is on
    public Image L5Outline;
    // Text that indexes levels
    public Text L5IndexText;
    // Starts for selected level
    public Image Level5EmptyStarImage;
    // Image of the level
    public Image Level5Image;
    // GameObject that hold requirement for Level 5
    public GameObject go_L5Requires;

    // Outline that highlights level that player is on
    public Image L6Outline;
    // Text that indexes levels
    public Text L6IndexText;
    // Starts for selected level
    public Image Level6EmptyStarImage;
    // Level image
    public Image Level6Image;
    // GameObject that hold requirement for Level 6
    public GameObject go_L6Requires;


    // Text that gives information about level objective
    public Text objective1Text;
    // Star image
    public Image objective1Star;
    // Text that shows suggested AP for level
    public Text suggestedApText;
    // Image that is colored green if current AP is at least the suggested AP
    // Image that is colored yellow if current AP is up to 10 below suggested
    // Image that is colored red if current AP is more than 10 below suggested
    public Image suggestedApImage;

    // Play button is interactable if user's star count is correct
    public Button playButton;
    public Image playButtonImage;
    /// <summary>
    /// SelectedLevel switches this between font size 44 showing "Play" and size 22 showing the
    /// longer star-requirement message.
    /// </summary>
    public Text playButtonText;


    // Level's scale animator
    public Animator levelPressedController;


    /// <summary>
    /// The order matters: the LevelSetter lookup must come first, because levelSetterBoolsReset
    /// writes through that reference, and the flags are cleared before the chapter is painted.
    /// </summary>
    public void Start()
    {
        // GameObject.Find returns null when no active object has this name, and the chained
        // GetComponent call then throws, so neither of the two calls below would run.
        levelSetter = GameObject.Find("LevelSetter").GetComponent<LevelSetter>();
        // Clearing all chapter and level flags here means the only ones this script later leaves
        // true are the single chapter and level pair that LoadScene sets.
        levelSetterBoolsReset();
        // When a chapter flag is set, this ends with a SelectedLevel call, so the detail panel is
        // already filled before the player clicks anything.
        StartingMethodForLevelSelect();
    }


    /*
    * This function just tells what chapter is shown and what should be shown on screen.
    * If chapter is unlocking, select first level of that chapter.
    * If chapter is selected, the first unlocked level should be selected.
    */
    public void StartingMethodForLevelSelect()
    {

        // This method only paints forward. It sets colors, star sprites and unlock flags and hides
        // requirement objects, but it never shows a requirement object again or disables a star
        // image. A slot therefore keeps what an earlier chapter left on it unless
        // OutlineAndStarReset runs first.
        if (showPanels.ShowsChapter1 == true)
        {
            // Unlocked Chapter 1
            Level1Image.sprite = L1Sprite;
            // In chapter 1, slot k shows LkSprite, and LoadScene's chapter 1 branch loads build
            // scene k for slot k, so the image and the scene stay paired.
            Level2Image.sprite = L2Sprite;
            Level3Image.sprite = L3Sprite;
            Level4Image.sprite = L4Sprite;
            Level5Image.sprite = L5Sprite;
            Level6Image.sprite = L6Sprite;

            // The total is rebuilt from zero on every call, so repeated calls do not pile up. Each
            // done objective below adds exactly one, which keeps the total between 0 and 6.
            loadJson.Chapter1Stars = 0;


            // Choose first level
            if (loadJson.isCh1L1ObjectiveDone == false)
            {
                // Each SelectedLevel call below overwrites the panel, so the last one wins. That
                // is the slot after the highest-numbered done level, or slot 1 when nothing is
                // done or level 6 is done. Example: with only levels 1 and 3 done, the calls are 2
                // and then 4, and slot 4 ends selected.
                SelectedLevel(1);
            }

            /* If player has completed level's objective 
               change outline's color, add star to list
               show star next to levels's ID and show star image
               and select next level
            */
            if (loadJson.isCh1L1ObjectiveDone == true)
            {
                // A done objective turns the outline and index text green and swaps the slot's
                // star image to the filled star.
                L1Outline.color = new Color32(0, 200, 0, 255);
                // Stars count done objectives in any order. A total can therefore open a level
                // even while an earlier level is still not done.
                loadJson.Chapter1Stars += 1;
                L1IndexText.color = new Color32(0, 200, 0, 255);
                Level1EmptyStarImage.sprite = starSprite;

                // SelectedLevel reads Chapter1Stars while it is only partly counted. The final
                // call still sees the full total, because every increment happens before or inside
                // the block that makes the last SelectedLevel call.
                SelectedLevel(2);
            }

            // Level 2 adds its star whether or not level 1 is done, so any mix of done flags gives
            // a total equal to how many are set.
            if (loadJson.isCh1L2ObjectiveDone == true)
            {
                L2Outline.color = new Color32(0, 200, 0, 255);
                loadJson.Chapter1Stars += 1;
                L2IndexText.color = new Color32(0, 200, 0, 255);
                Level2EmptyStarImage.sprite = starSprite;

                SelectedLevel(3);

            }

            // Example: with levels 1, 2 and 3 done, the total goes 1, 2, 3 and the calls are
            // SelectedLevel(2), (3) and (4) in turn. Slot 4 ends selected with 3 stars, which
            // meets its need of 3, so Play stays enabled.
            if (loadJson.isCh1L3ObjectiveDone == true)
            {
                L3Outline.color = new Color32(0, 200, 0, 255);
                loadJson.Chapter1Stars += 1;
                L3IndexText.color = new Color32(0, 200, 0, 255);
                Level3EmptyStarImage.sprite = starSprite;

                SelectedLevel(4);
            }

            // Example: with only level 4 done, SelectedLevel(1) runs first and then
            // SelectedLevel(5). Slot 5 ends selected with 1 star against the 4 it needs.
            if (loadJson.isCh1L4ObjectiveDone == true)
            {
                L4Outline.color = new Color32(0, 200, 0, 255);
                loadJson.Chapter1Stars += 1;
                L4IndexText.color = new Color32(0, 200, 0, 255);
                Level4EmptyStarImage.sprite = starSprite;

                SelectedLevel(5);
            }

            // If level 5 is done but level 6 is not, this is the last selection, so slot 6 is
            // shown. It stays playable only if the total has reached 5.
            if (loadJson.isCh1L5ObjectiveDone == true)
            {
                L5Outline.color = new Color32(0, 200, 0, 255);
                loadJson.Chapter1Stars += 1;
                L5IndexText.color = new Color32(0, 200, 0, 255);
                Level5EmptyStarImage.sprite = starSprite;

                SelectedLevel(6);
            }

            // Level 6 gives the sixth possible star. Its SelectedLevel(1) call always comes last,
            // so slot 1 is selected whenever level 6 is done, whatever else is done.
            if (loadJson.isCh1L6ObjectiveDone == true)
            {
                L6Outline.color = new Color32(0, 200, 0, 255);
                loadJson.Chapter1Stars += 1;
                L6IndexText.color = new Color32(0, 200, 0, 255);
                Level6EmptyStarImage.sprite = starSprite;

                // Finishing level 6 sends the selection back to slot 1 instead of past the last
                // slot.
                SelectedLevel(1);
            }


            // The leading spaces are part of the text, and the total is always shown out of a
            // fixed 6. For example, three done objectives give "      3/6".
            chapterStarsAmountText.text = "      " + loadJson.Chapter1Stars.ToString() + "/6";

            // Exactly one of the blocks for counts 1 to 5 runs (the last also for 6), so each block
            // repeats the clearing of every lower level's requirement object. A count of 0 matches
            // none of them, so levels 2 to 6 keep the state they had before this call. Only level
            // count+1 gets the blue unlocked outline (0, 50, 118); lower levels keep the green set
            // above.
            if (loadJson.Chapter1Stars == 1)
            {
                // Example: with 1 star, only level 2's requirement object is hidden, slot 2 turns
                // blue, its star image is shown and UnlockedCh1L2 is set. Slots 3 to 6 keep
                // whatever state they already had.
                go_L2Requires.SetActive(false);
                L2Outline.color = new Color32(0, 50, 118, 255);
                Level2EmptyStarImage.enabled = true;
                L2IndexText.color = Color.white;
                // Each block sets only the unlock flag for level count + 1. The flags for lower
                // levels are left as loadJson already holds them.
                loadJson.UnlockedCh1L2 = true;
            }

            // Example: with 2 stars, the requirement objects for levels 2 and 3 are hidden, star
            // images 2 and 3 are shown, and slot 3 turns blue. Slot 2's outline stays green or red
            // depending on its own objective.
            if (loadJson.Chapter1Stars == 2)
            {
                go_L2Requires.SetActive(false);
                go_L3Requires.SetActive(false);

                L3Outline.color = new Color32(0, 50, 118, 255);

                Level2EmptyStarImage.enabled = true;
                Level3EmptyStarImage.enabled = true;

                L3IndexText.color = Color.white;

                loadJson.UnlockedCh1L3 = true;
            }

            if (loadJson.Chapter1Stars == 3)
            {
                go_L2Requires.SetActive(false);
                go_L3Requires.SetActive(false);
                go_L4Requires.SetActive(false);

                L4Outline.color = new Color32(0, 50, 118, 255);

                Level2EmptyStarImage.enabled = true;
                Level3EmptyStarImage.enabled = true;
                Level4EmptyStarImage.enabled = true;

                L4IndexText.color = Color.white;

                loadJson.UnlockedCh1L4 = true;
            }

            // With 4 stars, slot 5 becomes the blue slot and requirement objects 2 to 5 are
            // hidden, while level 6's requirement object stays as it was.
            if (loadJson.Chapter1Stars == 4)
            {
                go_L2Requires.SetActive(false);
                go_L3Requires.SetActive(false);
                go_L4Requires.SetActive(false);
                go_L5Requires.SetActive(false);

                L5Outline.color = new Color32(0, 50, 118, 255);

                Level2EmptyStarImage.enabled = true;
                Level3EmptyStarImage.enabled = true;
                Level4EmptyStarImage.enabled = true;
                Level5EmptyStarImage.enabled = true;

                L5IndexText.color = Color.white;

                loadJson.UnlockedCh1L5 = true;
            }

            // The >= test covers a total of 6 as well as 5. With 6, the blue outline and white
            // index text are skipped, so slot 6 keeps the green set above.
            if (loadJson.Chapter1Stars >= 5)
            {
                go_L2Requires.SetActive(false);
                go_L3Requires.SetActive(false);
                go_L4Requires.SetActive(false);
                go_L5Requires.SetActive(false);
                go_L6Requires.SetActive(false);

                if (loadJson.Chapter1Stars == 5) L6Outline.color = new Color32(0, 50, 118, 255);

                Level2EmptyStarImage.enabled = true;
                Level3EmptyStarImage.enabled = true;
                Level4EmptyStarImage.enabled = true;
                Level5EmptyStarImage.enabled = true;
                Level6EmptyStarImage.enabled = true;

                if (loadJson.Chapter1Stars == 5) L6IndexText.color = Color.white;
                // This is set for a total of 5 or 6, and it is the only unlock flag written once
                // the total reaches 5.
                loadJson.UnlockedCh1L6 = true;
            }
        }
        else if (showPanels.ShowsChapter2 == true)
        {
            // Chapter 2 puts sprites 3, 5, 1, 6, 4, 2 on slots 1 to 6. That is the same order in
            // which LoadScene's chapter 2 branch loads build scenes, so slot 1 shows L3Sprite and
            // loads scene 3.
            Level1Image.sprite = L3Sprite;
            Level2Image.sprite = L5Sprite;
            Level3Image.sprite = L1Sprite;
            Level4Image.sprite = L6Sprite;
            Level5Image.sprite = L4Sprite;
            Level6Image.sprite = L2Sprite;

            // From here the chapter 2 branch repeats chapter 1's logic step for step, reading the
            // isCh2 objective flags and writing Chapter2Stars and the UnlockedCh2 flags.
            loadJson.Chapter2Stars = 0;


            // A level 1 that is not done selects slot 1 first. Any later done level then overrides
            // that choice, just as in chapter 1.
            if (loadJson.isCh2L1ObjectiveDone == false)
            {
                SelectedLevel(1);
            }

            if (loadJson.isCh2L1ObjectiveDone == true)
            {
                L1Outline.color = new Color32(0, 200, 0, 255);
                loadJson.Chapter2Stars += 1;
                L1IndexText.color = new Color32(0, 200, 0, 255);
                Level1EmptyStarImage.sprite = starSprite;

                SelectedLevel(2);
            }

            if (loadJson.isCh2L2ObjectiveDone == true)
            {
                L2Outline.color = new Color32(0, 200, 0, 255);
                loadJson.Chapter2Stars += 1;
                L2IndexText.color = new Color32(0, 200, 0, 255);
                Level2EmptyStarImage.sprite = starSprite;

                SelectedLevel(3);
            }

            if (loadJson.isCh2L3ObjectiveDone == true)
            {
                L3Outline.color = new Color32(0, 200, 0, 255);
                loadJson.Chapter2Stars += 1;
                L3IndexText.color = new Color32(0, 200, 0, 255);
                Level3EmptyStarImage.sprite = starSprite;

                SelectedLevel(4);
            }

            if (loadJson.isCh2L4ObjectiveDone == true)
            {
                L4Outline.color = new Color32(0, 200, 0, 255);
                loadJson.Chapter2Stars += 1;
                L4IndexText.color = new Color32(0, 200, 0, 255);
                Level4EmptyStarImage.sprite = starSprite;

                SelectedLevel(5);
            }

            if (loadJson.isCh2L5ObjectiveDone == true)
            {
                L5Outline.color = new Color32(0, 200, 0, 255);
                loadJson.Chapter2Stars += 1;
                L5IndexText.color = new Color32(0, 200, 0, 255);
                Level5EmptyStarImage.sprite = starSprite;

                // Example: with objectives 1, 2 and 5 done, this is the last SelectedLevel call,
                // so slot 6 ends selected. Having 3 stars against the 5 it needs, its play button
                // is disabled and reads "You need 2 more stars to unlock this level.".
                SelectedLevel(6);

            }

            if (loadJson.isCh2L6ObjectiveDone == true)
            {
                L6Outline.color = new Color32(0, 200, 0, 255);
                loadJson.Chapter2Stars += 1;
                L6IndexText.color = new Color32(0, 200, 0, 255);
                Level6EmptyStarImage.sprite = starSprite;

                SelectedLevel(1);
            }

            // Example: with objectives 1, 2 and 5 done, the text is "      3/6", and the == 3
            // block below opens slot 4, while slot 5 is already green.
            chapterStarsAmountText.text = "      " + loadJson.Chapter2Stars.ToString() + "/6";

            if (loadJson.Chapter2Stars == 1)
            {
                go_L2Requires.SetActive(false);
                L2Outline.color = new Color32(0, 50, 118, 255);
                Level2EmptyStarImage.enabled = true;
                L2IndexText.color = Color.white;
                loadJson.UnlockedCh2L2 = true;
            }

            if (loadJson.Chapter2Stars == 2)
            {
                go_L2Requires.SetActive(false);
                go_L3Requires.SetActive(false);

                L3Outline.color = new Color32(0, 50, 118, 255);

                Level2EmptyStarImage.enabled = true;
                Level3EmptyStarImage.enabled = true;

                L3IndexText.color = Color.white;

                loadJson.UnlockedCh2L3 = true;
            }

            if (loadJson.Chapter2Stars == 3)
            {
                go_L2Requires.SetActive(false);
                go_L3Requires.SetActive(false);
                go_L4Requires.SetActive(false);

                L4Outline.color = new Color32(0, 50, 118, 255);

                Level2EmptyStarImage.enabled = true;
                Level3EmptyStarImage.enabled = true;
                Level4EmptyStarImage.enabled = true;

                L4IndexText.color = Color.white;

                loadJson.UnlockedCh2L4 = true;
            }

            if (loadJson.Chapter2Stars == 4)
            {
                go_L2Requires.SetActive(false);
                go_L3Requires.SetActive(false);
                go_L4Requires.SetActive(false);
                go_L5Requires.SetActive(false);

                L5Outline.color = new Color32(0, 50, 118, 255);

                Level2EmptyStarImage.enabled = true;
                Level3EmptyStarImage.enabled = true;
                Level4EmptyStarImage.enabled = true;
                Level5EmptyStarImage.enabled = true;

                L5IndexText.color = Color.white;

                loadJson.UnlockedCh2L5 = true;
            }

            // As in chapter 1, >= 5 also catches a full 6, where the == 5 tests keep slot 6 green
            // instead of turning it blue.
            if (loadJson.Chapter2Stars >= 5)
            {
                go_L2Requires.SetActive(false);
                go_L3Requires.SetActive(false);
                go_L4Requires.SetActive(false);
                go_L5Requires.SetActive(false);
                go_L6Requires.SetActive(false);

                if (loadJson.Chapter2Stars == 5) L6Outline.color = new Color32(0, 50, 118, 255);

                Level2EmptyStarImage.enabled = true;
                Level3EmptyStarImage.enabled = true;
                Level4EmptyStarImage.enabled = true;
                Level5EmptyStarImage.enabled = true;
                Level6EmptyStarImage.enabled = true;

                if (loadJson.Chapter2Stars == 5) L6IndexText.color = Color.white;
                loadJson.UnlockedCh2L6 = true;
            }

        }
        else if (showPanels.ShowsChapter3 == true)
        {
            // Chapter 3 puts sprites 6, 4, 3, 1, 2, 5 on slots 1 to 6, matching the build scenes
            // that LoadScene's chapter 3 branch loads for those slots.
            Level1Image.sprite = L6Sprite;
            Level2Image.sprite = L4Sprite;
            Level3Image.sprite = L3Sprite;
            Level4Image.sprite = L1Sprite;
            Level5Image.sprite = L2Sprite;
            Level6Image.sprite = L5Sprite;

            // Chapter 3 uses the same tally, reading the isCh3 objective flags and writing
            // Chapter3Stars and the UnlockedCh3 flags.
            loadJson.Chapter3Stars = 0;


            // As in the other chapters, this early selection of slot 1 stands only if no objective
            // in the chapter is done, or if level 6 is done.
            if (loadJson.isCh3L1ObjectiveDone == false)
            {
                SelectedLevel(1);
            }

            if (loadJson.isCh3L1ObjectiveDone == true)
            {
                L1Outline.color = new Color32(0, 200, 0, 255);
                loadJson.Chapter3Stars += 1;
                L1IndexText.color = new Color32(0, 200, 0, 255);
                Level1EmptyStarImage.sprite = starSprite;

                SelectedLevel(2);
            }

            if (loadJson.isCh3L2ObjectiveDone == true)
            {
                L2Outline.color = new Color32(0, 200, 0, 255);
                loadJson.Chapter3Stars += 1;
                L2IndexText.color = new Color32(0, 200, 0, 255);
                Level2EmptyStarImage.sprite = starSprite;

                SelectedLevel(3);
            }

            if (loadJson.isCh3L3ObjectiveDone == true)
            {
                L3Outline.color = new Color32(0, 200, 0, 255);
                loadJson.Chapter3Stars += 1;
                L3IndexText.color = new Color32(0, 200, 0, 255);
                Level3EmptyStarImage.sprite = starSprite;

                SelectedLevel(4);
            }

            if (loadJson.isCh3L4ObjectiveDone == true)
            {
                L4Outline.color = new Color32(0, 200, 0, 255);
                loadJson.Chapter3Stars += 1;
                L4IndexText.color = new Color32(0, 200, 0, 255);
                Level4EmptyStarImage.sprite = starSprite;

                SelectedLevel(5);
            }

            if (loadJson.isCh3L5ObjectiveDone == true)
            {
                L5Outline.color = new Color32(0, 200, 0, 255);
                loadJson.Chapter3Stars += 1;
                L5IndexText.color = new Color32(0, 200, 0, 255);
                Level5EmptyStarImage.sprite = starSprite;

                SelectedLevel(6);

            }

            if (loadJson.isCh3L6ObjectiveDone == true)
            {
                L6Outline.color = new Color32(0, 200, 0, 255);
                loadJson.Chapter3Stars += 1;
                L6IndexText.color = new Color32(0, 200, 0, 255);
                Level6EmptyStarImage.sprite = starSprite;

                SelectedLevel(1);
            }

            // Example: with only objective 6 done, the text is "      1/6". The == 1 block opens
            // slot 2, slot 6 is green, and slot 1 ends selected because level 6's block selects it
            // last.
            chapterStarsAmountText.text = "      " + loadJson.Chapter3Stars.ToString() + "/6";

            if (loadJson.Chapter3Stars == 1)
            {
                go_L2Requires.SetActive(false);
                L2Outline.color = new Color32(0, 50, 118, 255);
                Level2EmptyStarImage.enabled = true;
                L2IndexText.color = Color.white;
                loadJson.UnlockedCh3L2 = true;
            }

            if (loadJson.Chapter3Stars == 2)
            {
                go_L2Requires.SetActive(false);
                go_L3Requires.SetActive(false);

                L3Outline.color = new Color32(0, 50, 118, 255);

                Level2EmptyStarImage.enabled = true;
                Level3EmptyStarImage.enabled = true;

                L3IndexText.color = Color.white;

                loadJson.UnlockedCh3L3 = true;
            }

            if (loadJson.Chapter3Stars == 3)
            {
                go_L2Requires.SetActive(false);
                go_L3Requires.SetActive(false);
                go_L4Requires.SetActive(false);

                L4Outline.color = new Color32(0, 50, 118, 255);

                Level2EmptyStarImage.enabled = true;
                Level3EmptyStarImage.enabled = true;
                Level4EmptyStarImage.enabled = true;

                L4IndexText.color = Color.white;

                loadJson.UnlockedCh3L4 = true;
            }

            if (loadJson.Chapter3Stars == 4)
            {
                go_L2Requires.SetActive(false);
                go_L3Requires.SetActive(false);
                go_L4Requires.SetActive(false);
                go_L5Requires.SetActive(false);

                L5Outline.color = new Color32(0, 50, 118, 255);

                Level2EmptyStarImage.enabled = true;
                Level3EmptyStarImage.enabled = true;
                Level4EmptyStarImage.enabled = true;
                Level5EmptyStarImage.enabled = true;

                L5IndexText.color = Color.white;

                loadJson.UnlockedCh3L5 = true;
            }

            // Here too >= 5 includes a total of 6, and the == 5 guards keep slot 6's color from
            // being turned blue once it is done.
            if (loadJson.Chapter3Stars >= 5)
            {
                go_L2Requires.SetActive(false);
                go_L3Requires.SetActive(false);
                go_L4Requires.SetActive(false);
                go_L5Requires.SetActive(false);
                go_L6Requires.SetActive(false);

                if (loadJson.Chapter3Stars == 5) L6Outline.color = new Color32(0, 50, 118, 255);

                Level2EmptyStarImage.enabled = true;
                Level3EmptyStarImage.enabled = true;
                Level4EmptyStarImage.enabled = true;
                Level5EmptyStarImage.enabled = true;
                Level6EmptyStarImage.enabled = true;

                if (loadJson.Chapter3Stars == 5) L6IndexText.color = Color.white;

                loadJson.UnlockedCh3L6 = true;
            }
        }
        else if (showPanels.ShowsChapter4 == true)
        {
            // Chapter 4 puts sprites 4, 1, 6, 5, 2, 3 on slots 1 to 6, matching the build scenes
            // that LoadScene's chapter 4 branch loads for those slots.
            Level1Image.sprite = L4Sprite;
            Level2Image.sprite = L1Sprite;
            Level3Image.sprite = L6Sprite;
            Level4Image.sprite = L5Sprite;
            Level5Image.sprite = L2Sprite;
            Level6Image.sprite = L3Sprite;

            // Chapter 4 uses the same tally again, reading the isCh4 objective flags and writing
            // Chapter4Stars and the UnlockedCh4 flags.
            loadJson.Chapter4Stars = 0;


            if (loadJson.isCh4L1ObjectiveDone == false)
            {
                SelectedLevel(1);
            }

            if (loadJson.isCh4L1ObjectiveDone == true)
            {
                L1Outline.color = new Color32(0, 200, 0, 255);
                loadJson.Chapter4Stars += 1;
                L1IndexText.color = new Color32(0, 200, 0, 255);
                Level1EmptyStarImage.sprite = starSprite;

                SelectedLevel(2);
            }

            if (loadJson.isCh4L2ObjectiveDone == true)
            {
                L2Outline.color = new Color32(0, 200, 0, 255);
                loadJson.Chapter4Stars += 1;
                L2IndexText.color = new Color32(0, 200, 0, 255);
                Level2EmptyStarImage.sprite = starSprite;

                SelectedLevel(3);
            }

            if (loadJson.isCh4L3ObjectiveDone == true)
            {
                L3Outline.color = new Color32(0, 200, 0, 255);
                loadJson.Chapter4Stars += 1;
                L3IndexText.color = new Color32(0, 200, 0, 255);
                Level3EmptyStarImage.sprite = starSprite;

                SelectedLevel(4);
            }

            if (loadJson.isCh4L4ObjectiveDone == true)
            {
                L4Outline.color = new Color32(0, 200, 0, 255);
                loadJson.Chapter4Stars += 1;
                L4IndexText.color = new Color32(0, 200, 0, 255);
                Level4EmptyStarImage.sprite = starSprite;

                SelectedLevel(5);
            }

            if (loadJson.isCh4L5ObjectiveDone == true)
            {
                L5Outline.color = new Color32(0, 200, 0, 255);
                loadJson.Chapter4Stars += 1;
                L5IndexText.color = new Color32(0, 200, 0, 255);
                Level5EmptyStarImage.sprite = starSprite;

                SelectedLevel(6);

            }

            if (loadJson.isCh4L6ObjectiveDone == true)
            {
                L6Outline.color = new Color32(0, 200, 0, 255);
                loadJson.Chapter4Stars += 1;
                L6IndexText.color = new Color32(0, 200, 0, 255);
                Level6EmptyStarImage.sprite = starSprite;

                SelectedLevel(1);
            }

            // Example: with all six done, the text is "      6/6". Only the >= 5 block below runs,
            // and slot 6 keeps its green because both == 5 tests fail.
            chapterStarsAmountText.text = "      " + loadJson.Chapter4Stars.ToString() + "/6";

            if (loadJson.Chapter4Stars == 1)
            {
                go_L2Requires.SetActive(false);
                L2Outline.color = new Color32(0, 50, 118, 255);
                Level2EmptyStarImage.enabled = true;
                L2IndexText.color = Color.white;
                loadJson.UnlockedCh4L2 = true;
            }

            if (loadJson.Chapter4Stars == 2)
            {
                go_L2Requires.SetActive(false);
                go_L3Requires.SetActive(false);

                L3Outline.color = new Color32(0, 50, 118, 255);

                Level2EmptyStarImage.enabled = true;
                Level3EmptyStarImage.enabled = true;

                L3IndexText.color = Color.white;

                loadJson.UnlockedCh4L3 = true;
            }

            if (loadJson.Chapter4Stars == 3)
            {
                go_L2Requires.SetActive(false);
                go_L3Requires.SetActive(false);
                go_L4Requires.SetActive(false);

                L4Outline.color = new Color32(0, 50, 118, 255);

                Level2EmptyStarImage.enabled = true;
                Level3EmptyStarImage.enabled = true;
                Level4EmptyStarImage.enabled = true;

                L4IndexText.color = Color.white;

                loadJson.UnlockedCh4L4 = true;
            }

            if (loadJson.Chapter4Stars == 4)
            {
                go_L2Requires.SetActive(false);
                go_L3Requires.SetActive(false);
                go_L4Requires.SetActive(false);
                go_L5Requires.SetActive(false);

                L5Outline.color = new Color32(0, 50, 118, 255);

                Level2EmptyStarImage.enabled = true;
                Level3EmptyStarImage.enabled = true;
                Level4EmptyStarImage.enabled = true;
                Level5EmptyStarImage.enabled = true;

                L5IndexText.color = Color.white;

                loadJson.UnlockedCh4L5 = true;
            }

            if (loadJson.Chapter4Stars >= 5)
            {
                go_L2Requires.SetActive(false);
                go_L3Requires.SetActive(false);
                go_L4Requires.SetActive(false);
                go_L5Requires.SetActive(false);
                go_L6Requires.SetActive(false);

                if (loadJson.Chapter4Stars == 5) L6Outline.color = new Color32(0, 50, 118, 255);

                Level2EmptyStarImage.enabled = true;
                Level3EmptyStarImage.enabled = true;
                Level4EmptyStarImage.enabled = true;
                Level5EmptyStarImage.enabled = true;
                Level6EmptyStarImage.enabled = true;

                if (loadJson.Chapter4Stars == 5) L6IndexText.color = Color.white;

                loadJson.UnlockedCh4L6 = true;
            }
        }
    }


    /*
    * Sets green appearance for selected level and enables play button
    * and restricts from playing that level, if need star count isn't met.
    */
    public void SelectedLevel(int selectLevel)
    {

        // This is stored first because the branches below test selectedLevel, and LoadScene reads
        // it later to choose the scene.
        selectedLevel = selectLevel;

        // These defaults describe a level with no star and enough AP: empty objective star, white
        // objective text, green AP image and an enabled Play button. The branches below change
        // only what differs. A selectedLevel outside 1 to 6 keeps these defaults and leaves
        // suggestedApText unchanged.
        objective1Star.sprite = emptyStarSprite;
        objective1Text.color = new Color32(255, 255, 255, 255);
        suggestedApImage.color = new Color32(0, 200, 0, 255);

        // Slot 1 has no star check in any chapter, so its Play button keeps this enabled state.
        playButton.interactable = true;
        playButtonText.fontSize = 44;
        playButtonText.text = "Play";

        // This uses the same chapter order as StartingMethodForLevelSelect, so if showPanels has
        // not changed in between, the panel describes the chapter that method painted.
        if (showPanels.ShowsChapter1 == true)
        {
            if (selectedLevel == 1)
            {
                // The animation state names depend only on the slot, so every chapter plays the
                // same six states.
                levelPressedController.Play("Level1ScaleAnim");

                // The margin is current AP, cast to int, minus this level's suggested AP. A margin
                // of 0 or more stays green, -1 to -10 turns (255, 150, 0), and below -10 turns
                // red. Example: 140 AP gives -5 and the (255, 150, 0) color, while 130 AP gives
                // -15 and red.
                int apMargin = (int)loadJson.currentAP - 145;

                // This test must stay ahead of the plain apMargin < 0 test, because the else-if
                // catches only margins below -10 once the -10 to -1 range has been handled here.
                if (apMargin < 0 && apMargin >= -10)
                {
                    suggestedApImage.color = new Color32(255, 150, 0, 255);
                }
                else if (apMargin < 0)
                {
                    suggestedApImage.color = new Color32(200, 0, 0, 255);
                }

                // The number shown is a separate literal from the 145 subtracted above, so the two
                // must be changed together.
                suggestedApText.text = "Suggested:     145";

                // A done objective replaces the defaults set at the top with the filled star and
                // green text.
                if (loadJson.isCh1L1ObjectiveDone == true)
                {
                    objective1Star.sprite = starSprite;
                    objective1Text.color = new Color32(0, 200, 0, 255);
                }
            }
            else if (selectedLevel == 2)
            {
                levelPressedController.Play("Level2ScaleAnim");

                // Example: for slot 2's 155, 150 AP gives -5 and the warning color, and 160 AP
                // gives +5, which stays green.
                int apMargin = (int)loadJson.currentAP - 155;

                if (apMargin < 0 && apMargin >= -10)
                {
                    suggestedApImage.color = new Color32(255, 150, 0, 255);
                }
                else if (apMargin < 0)
                {
                    suggestedApImage.color = new Color32(200, 0, 0, 255);
                }

                suggestedApText.text = "Suggested:     155";

                // Slot k needs at least k - 1 stars in the shown chapter. The count is
                // Chapter1Stars as StartingMethodForLevelSelect last computed it, so that method
                // must have run for this chapter first.
                if (loadJson.Chapter1Stars < 1)
                {
                    playButton.interactable = false;

                    // The smaller size fits the longer lock message. The next SelectedLevel call
                    // sets it back to 44.
                    playButtonText.fontSize = 22;

                    // Slot 2 needs one star, and in this code the total starts at 0 and only
                    // rises, so the only number this message can show is 1.
                    playButtonText.text = "You need " + (1 - loadJson.Chapter1Stars) + " more star to unlock this level.";
                }

                if (loadJson.isCh1L2ObjectiveDone == true)
                {
                    objective1Star.sprite = starSprite;
                    objective1Text.color = new Color32(0, 200, 0, 255);
                }
            }
            else if (selectedLevel == 3)
            {
                levelPressedController.Play("Level3ScaleAnim");

                int apMargin = (int)loadJson.currentAP - 166;

                if (apMargin < 0 && apMargin >= -10)
                {
                    suggestedApImage.color = new Color32(255, 150, 0, 255);
                }
                else if (apMargin < 0)
                {
                    suggestedApImage.color = new Color32(200, 0, 0, 255);
                }

                suggestedApText.text = "Suggested:     166";

                if (loadJson.Chapter1Stars < 2)
                {
                    playButton.interactable = false;

                    playButtonText.fontSize = 22;

                    // Example: with 0 stars, 2 - 0 gives "You need 2 more stars to unlock this
                    // level.".
                    playButtonText.text = "You need " + (2 - loadJson.Chapter1Stars) + " more stars to unlock this level.";
                }

                if (loadJson.isCh1L3ObjectiveDone == true)
                {
                    objective1Star.sprite = starSprite;
                    objective1Text.color = new Color32(0, 200, 0, 255);
                }
            }
            else if (selectedLevel == 4)
            {
                levelPressedController.Play("Level4ScaleAnim");

                // Example: for slot 4's 176, 166 AP gives -10, which still gets the warning color,
                // while 165 AP gives -11 and red.
                int apMargin = (int)loadJson.currentAP - 176;

                if (apMargin < 0 && apMargin >= -10)
                {
                    suggestedApImage.color = new Color32(255, 150, 0, 255);
                }
                else if (apMargin < 0)
                {
                    suggestedApImage.color = new Color32(200, 0, 0, 255);
                }

                suggestedApText.text = "Suggested:     176";

                if (loadJson.Chapter1Stars < 3)
                {
                    playButton.interactable = false;

                    playButtonText.fontSize = 22;

                    // Example: with 1 star, 3 - 1 = 2, so the button reads "You need 2 more stars
                    // to unlock this level.".
                    playButtonText.text = "You need " + (3 - loadJson.Chapter1Stars) + " more stars to unlock this level.";
                }

                if (loadJson.isCh1L4ObjectiveDone == true)
                {
                    objective1Star.sprite = starSprite;
                    objective1Text.color = new Color32(0, 200, 0, 255);
                }
            }
            else if (selectedLevel == 5)
            {
                levelPressedController.Play("Level5ScaleAnim");

                int apMargin = (int)loadJson.currentAP - 187;

                if (apMargin < 0 && apMargin >= -10)
                {
                    suggestedApImage.color = new Color32(255, 150, 0, 255);
                }
                else if (apMargin < 0)
                {
                    suggestedApImage.color = new Color32(200, 0, 0, 255);
                }

                suggestedApText.text = "Suggested:     187";

                if (loadJson.Chapter1Stars < 4)
                {
                    playButton.interactable = false;

                    playButtonText.fontSize = 22;

                    // Slot 5 needs 4 stars. With 2 stars the message shows 4 - 2 = 2.
                    playButtonText.text = "You need " + (4 - loadJson.Chapter1Stars) + " more stars to unlock this level.";
                }

                if (loadJson.isCh1L5ObjectiveDone == true)
                {
                    objective1Star.sprite = starSprite;
                    objective1Text.color = new Color32(0, 200, 0, 255);
                }
            }
            else if (selectedLevel == 6)
            {
                levelPressedController.Play("Level6ScaleAnim");

                // Chapter 1's last slot suggests 197, the same number chapter 2's first slot uses.
                int apMargin = (int)loadJson.currentAP - 197;

                if (apMargin < 0 && apMargin >= -10)
                {
                    suggestedApImage.color = new Color32(255, 150, 0, 255);
                }
                else if (apMargin < 0)
                {
                    suggestedApImage.color = new Color32(200, 0, 0, 255);
                }

                suggestedApText.text = "Suggested:     197";

                if (loadJson.Chapter1Stars < 5)
                {
                    playButton.interactable = false;

                    playButtonText.fontSize = 22;

                    // Slot 6 needs 5 stars, so even 5 done objectives elsewhere in the chapter are
                    // enough to open it, while level 6 itself is still not done.
                    playButtonText.text = "You need " + (5 - loadJson.Chapter1Stars) + " more stars to unlock this level.";
                }

                if (loadJson.isCh1L6ObjectiveDone == true)
                {
                    objective1Star.sprite = starSprite;
                    objective1Text.color = new Color32(0, 200, 0, 255);
                }
            }
        }
        else if (showPanels.ShowsChapter2 == true)
        {
            // Chapter 2 suggests 197, 208, 218, 229, 239 and 250 for slots 1 to 6. Its color bands
            // and star thresholds match chapter 1's.
            if (selectedLevel == 1)
            {
                levelPressedController.Play("Level1ScaleAnim");

                // Example: 190 AP gives 190 - 197 = -7, so the AP image takes the warning color.
                int apMargin = (int)loadJson.currentAP - 197;

                if (apMargin < 0 && apMargin >= -10)
                {
                    suggestedApImage.color = new Color32(255, 150, 0, 255);
                }
                else if (apMargin < 0)
                {
                    suggestedApImage.color = new Color32(200, 0, 0, 255);
                }

                suggestedApText.text = "Suggested:     197";

                if (loadJson.isCh2L1ObjectiveDone == true)
                {
                    objective1Star.sprite = starSprite;
                    objective1Text.color = new Color32(0, 200, 0, 255);
                }
            }
            else if (selectedLevel == 2)
            {
                levelPressedController.Play("Level2ScaleAnim");

                int apMargin = (int)loadJson.currentAP - 208;

                if (apMargin < 0 && apMargin >= -10)
                {
                    suggestedApImage.color = new Color32(255, 150, 0, 255);
                }
                else if (apMargin < 0)
                {
                    suggestedApImage.color = new Color32(200, 0, 0, 255);
                }

                suggestedApText.text = "Suggested:     208";

                // Only Chapter2Stars is checked, so stars earned in other chapters never open a
                // chapter 2 slot.
                if (loadJson.Chapter2Stars < 1)
                {
                    playButton.interactable = false;

                    playButtonText.fontSize = 22;

                    playButtonText.text = "You need " + (1 - loadJson.Chapter2Stars) + " more star to unlock this level.";

                }

                if (loadJson.isCh2L2ObjectiveDone == true)
                {
                    objective1Star.sprite = starSprite;
                    objective1Text.color = new Color32(0, 200, 0, 255);
                }
            }
            else if (selectedLevel == 3)
            {
                levelPressedController.Play("Level3ScaleAnim");

                int apMargin = (int)loadJson.currentAP - 218;

                if (apMargin < 0 && apMargin >= -10)
                {
                    suggestedApImage.color = new Color32(255, 150, 0, 255);
                }
                else if (apMargin < 0)
                {
                    suggestedApImage.color = new Color32(200, 0, 0, 255);
                }

                suggestedApText.text = "Suggested:     218";

                if (loadJson.Chapter2Stars < 2)
                {
                    playButton.interactable = false;

                    playButtonText.fontSize = 22;

                    playButtonText.text = "You need " + (2 - loadJson.Chapter2Stars) + " more stars to unlock this level.";

                }


                if (loadJson.isCh2L3ObjectiveDone == true)
                {
                    objective1Star.sprite = starSprite;
                    objective1Text.color = new Color32(0, 200, 0, 255);
                }
            }
            else if (selectedLevel == 4)
            {
                levelPressedController.Play("Level4ScaleAnim");

                int apMargin = (int)loadJson.currentAP - 229;

                if (apMargin < 0 && apMargin >= -10)
                {
                    suggestedApImage.color = new Color32(255, 150, 0, 255);
                }
                else if (apMargin < 0)
                {
                    suggestedApImage.color = new Color32(200, 0, 0, 255);
                }

                suggestedApText.text = "Suggested:     229";

                if (loadJson.Chapter2Stars < 3)
                {
                    playButton.interactable = false;

                    playButtonText.fontSize = 22;

                    playButtonText.text = "You need " + (3 - loadJson.Chapter2Stars) + " more stars to unlock this level.";

                }


                if (loadJson.isCh2L4ObjectiveDone == true)
                {
                    objective1Star.sprite = starSprite;
                    objective1Text.color = new Color32(0, 200, 0, 255);
                }
            }
            else if (selectedLevel == 5)
            {
                levelPressedController.Play("Level5ScaleAnim");

                int apMargin = (int)loadJson.currentAP - 239;

                if (apMargin < 0 && apMargin >= -10)
                {
                    suggestedApImage.color = new Color32(255, 150, 0, 255);
                }
                else if (apMargin < 0)
                {
                    suggestedApImage.color = new Color32(200, 0, 0, 255);
                }

                suggestedApText.text = "Suggested:     239";

                if (loadJson.Chapter2Stars < 4)
                {
                    playButton.interactable = false;

                    playButtonText.fontSize = 22;

                    playButtonText.text = "You need " + (4 - loadJson.Chapter2Stars) + " more stars to unlock this level.";

                }


                if (loadJson.isCh2L5ObjectiveDone == true)
                {
                    objective1Star.sprite = starSprite;
                    objective1Text.color = new Color32(0, 200, 0, 255);
                }
            }
            else if (selectedLevel == 6)
            {
                levelPressedController.Play("Level6ScaleAnim");

                // Example: 235 AP gives 235 - 250 = -15, below -10, so the AP image turns red.
                int apMargin = (int)loadJson.currentAP - 250;

                if (apMargin < 0 && apMargin >= -10)
                {
                    suggestedApImage.color = new Color32(255, 150, 0, 255);
                }
                else if (apMargin < 0)
                {
                    suggestedApImage.color = new Color32(200, 0, 0, 255);
                }

                suggestedApText.text = "Suggested:     250";

                if (loadJson.Chapter2Stars < 5)
                {
                    playButton.interactable = false;

                    playButtonText.fontSize = 22;

                    playButtonText.text = "You need " + (5 - loadJson.Chapter2Stars) + " more stars to unlock this level.";

                }

                if (loadJson.isCh2L6ObjectiveDone == true)
                {
                    objective1Star.sprite = starSprite;
                    objective1Text.color = new Color32(0, 200, 0, 255);
                }
            }
        }
        else if (showPanels.ShowsChapter3 == true)
        {
            // Chapter 3 suggests 255, 261, 271, 282, 292 and 303 for slots 1 to 6, with the same
            // bands and thresholds as the other chapters.
            if (selectedLevel == 1)
            {
                levelPressedController.Play("Level1ScaleAnim");

                int apMargin = (int)loadJson.currentAP - 255;

                if (apMargin < 0 && apMargin >= -10)
                {
                    suggestedApImage.color = new Color32(255, 150, 0, 255);
                }
                else if (apMargin < 0)
                {
                    suggestedApImage.color = new Color32(200, 0, 0, 255);
                }

                suggestedApText.text = "Suggested:     255";

                if (loadJson.isCh3L1ObjectiveDone == true)
                {
                    objective1Star.sprite = starSprite;
                    objective1Text.color = new Color32(0, 200, 0, 255);
                }
            }
            else if (selectedLevel == 2)
            {
                levelPressedController.Play("Level2ScaleAnim");

                int apMargin = (int)loadJson.currentAP - 261;

                if (apMargin < 0 && apMargin >= -10)
                {
                    suggestedApImage.color = new Color32(255, 150, 0, 255);
                }
                else if (apMargin < 0)
                {
                    suggestedApImage.color = new Color32(200, 0, 0, 255);
                }

                suggestedApText.text = "Suggested:     261";

                // This reads Chapter3Stars, which StartingMethodForLevelSelect rebuilds only
                // inside the chapter 3 branch.
                if (loadJson.Chapter3Stars < 1)
                {
                    playButton.interactable = false;

                    playButtonText.fontSize = 22;

                    playButtonText.text = "You need " + (1 - loadJson.Chapter3Stars) + " more star to unlock this level.";

                }

                if (loadJson.isCh3L2ObjectiveDone == true)
                {
                    objective1Star.sprite = starSprite;
                    objective1Text.color = new Color32(0, 200, 0, 255);
                }
            }
            else if (selectedLevel == 3)
            {
                levelPressedController.Play("Level3ScaleAnim");

                int apMargin = (int)loadJson.currentAP - 271;

                if (apMargin < 0 && apMargin >= -10)
                {
                    suggestedApImage.color = new Color32(255, 150, 0, 255);
                }
                else if (apMargin < 0)
                {
                    suggestedApImage.color = new Color32(200, 0, 0, 255);
                }

                suggestedApText.text = "Suggested:     271";

                if (loadJson.Chapter3Stars < 2)
                {
                    playButton.interactable = false;

                    playButtonText.fontSize = 22;

                    playButtonText.text = "You need " + (2 - loadJson.Chapter3Stars) + " more stars to unlock this level.";

                }


                if (loadJson.isCh3L3ObjectiveDone == true)
                {
                    objective1Star.sprite = starSprite;
                    objective1Text.color = new Color32(0, 200, 0, 255);
                }
            }
            else if (selectedLevel == 4)
            {
                levelPressedController.Play("Level4ScaleAnim");

                int apMargin = (int)loadJson.currentAP - 282;

                if (apMargin < 0 && apMargin >= -10)
                {
                    suggestedApImage.color = new Color32(255, 150, 0, 255);
                }
                else if (apMargin < 0)
                {
                    suggestedApImage.color = new Color32(200, 0, 0, 255);
                }

                suggestedApText.text = "Suggested:     282";

                if (loadJson.Chapter3Stars < 3)
                {
                    playButton.interactable = false;

                    playButtonText.fontSize = 22;

                    playButtonText.text = "You need " + (3 - loadJson.Chapter3Stars) + " more stars to unlock this level.";

                }


                if (loadJson.isCh3L4ObjectiveDone == true)
                {
                    objective1Star.sprite = starSprite;
                    objective1Text.color = new Color32(0, 200, 0, 255);
                }
            }
            else if (selectedLevel == 5)
            {
                levelPressedController.Play("Level5ScaleAnim");

                int apMargin = (int)loadJson.currentAP - 292;

                if (apMargin < 0 && apMargin >= -10)
                {
                    suggestedApImage.color = new Color32(255, 150, 0, 255);
                }
                else if (apMargin < 0)
                {
                    suggestedApImage.color = new Color32(200, 0, 0, 255);
                }

                suggestedApText.text = "Suggested:     292";

                if (loadJson.Chapter3Stars < 4)
                {
                    playButton.interactable = false;

                    playButtonText.fontSize = 22;

                    playButtonText.text = "You need " + (4 - loadJson.Chapter3Stars) + " more stars to unlock this level.";

                }


                if (loadJson.isCh3L5ObjectiveDone == true)
                {
                    objective1Star.sprite = starSprite;
                    objective1Text.color = new Color32(0, 200, 0, 255);
                }
            }
            else if (selectedLevel == 6)
            {
                levelPressedController.Play("Level6ScaleAnim");

                // Example: 300 AP gives -3, which takes the warning color. The suggested 303
                // equals chapter 4's slot 1 value.
                int apMargin = (int)loadJson.currentAP - 303;

                if (apMargin < 0 && apMargin >= -10)
                {
                    suggestedApImage.color = new Color32(255, 150, 0, 255);
                }
                else if (apMargin < 0)
                {
                    suggestedApImage.color = new Color32(200, 0, 0, 255);
                }

                suggestedApText.text = "Suggested:     303";

                if (loadJson.Chapter3Stars < 5)
                {
                    playButton.interactable = false;

                    playButtonText.fontSize = 22;

                    playButtonText.text = "You need " + (5 - loadJson.Chapter3Stars) + " more stars to unlock this level.";

                }

                if (loadJson.isCh3L6ObjectiveDone == true)
                {
                    objective1Star.sprite = starSprite;
                    objective1Text.color = new Color32(0, 200, 0, 255);
                }
            }
        }
        else if (showPanels.ShowsChapter4 == true)
        {
            // Chapter 4 suggests 303, 314, 324, 335, 345 and 355 for slots 1 to 6, again with the
            // same bands and thresholds.
            if (selectedLevel == 1)
            {
                levelPressedController.Play("Level1ScaleAnim");

                int apMargin = (int)loadJson.currentAP - 303;

                if (apMargin < 0 && apMargin >= -10)
                {
                    suggestedApImage.color = new Color32(255, 150, 0, 255);
                }
                else if (apMargin < 0)
                {
                    suggestedApImage.color = new Color32(200, 0, 0, 255);
                }

                suggestedApText.text = "Suggested:     303";

                if (loadJson.isCh4L1ObjectiveDone == true)
                {
                    objective1Star.sprite = starSprite;
                    objective1Text.color = new Color32(0, 200, 0, 255);
                }
            }
            else if (selectedLevel == 2)
            {
                levelPressedController.Play("Level2ScaleAnim");

                int apMargin = (int)loadJson.currentAP - 314;

                if (apMargin < 0 && apMargin >= -10)
                {
                    suggestedApImage.color = new Color32(255, 150, 0, 255);
                }
                else if (apMargin < 0)
                {
                    suggestedApImage.color = new Color32(200, 0, 0, 255);
                }

                suggestedApText.text = "Suggested:     314";

                // This reads Chapter4Stars, which StartingMethodForLevelSelect rebuilds only
                // inside the chapter 4 branch.
                if (loadJson.Chapter4Stars < 1)
                {
                    playButton.interactable = false;

                    playButtonText.fontSize = 22;

                    playButtonText.text = "You need " + (1 - loadJson.Chapter4Stars) + " more star to unlock this level.";

                }

                if (loadJson.isCh4L2ObjectiveDone == true)
                {
                    objective1Star.sprite = starSprite;
                    objective1Text.color = new Color32(0, 200, 0, 255);
                }
            }
            else if (selectedLevel == 3)
            {
                levelPressedController.Play("Level3ScaleAnim");

                int apMargin = (int)loadJson.currentAP - 324;

                if (apMargin < 0 && apMargin >= -10)
                {
                    suggestedApImage.color = new Color32(255, 150, 0, 255);
                }
                else if (apMargin < 0)
                {
                    suggestedApImage.color = new Color32(200, 0, 0, 255);
                }

                suggestedApText.text = "Suggested:     324";

                if (loadJson.Chapter4Stars < 2)
                {
                    playButton.interactable = false;

                    playButtonText.fontSize = 22;

                    playButtonText.text = "You need " + (2 - loadJson.Chapter4Stars) + " more stars to unlock this level.";

                }


                if (loadJson.isCh4L3ObjectiveDone == true)
                {
                    objective1Star.sprite = starSprite;
                    objective1Text.color = new Color32(0, 200, 0, 255);
                }
            }
            else if (selectedLevel == 4)
            {
                levelPressedController.Play("Level4ScaleAnim");

                int apMargin = (int)loadJson.currentAP - 335;

                if (apMargin < 0 && apMargin >= -10)
                {
                    suggestedApImage.color = new Color32(255, 150, 0, 255);
                }
                else if (apMargin < 0)
                {
                    suggestedApImage.color = new Color32(200, 0, 0, 255);
                }

                suggestedApText.text = "Suggested:     335";

                if (loadJson.Chapter4Stars < 3)
                {
                    playButton.interactable = false;

                    playButtonText.fontSize = 22;

                    playButtonText.text = "You need " + (3 - loadJson.Chapter4Stars) + " more stars to unlock this level.";

                }


                if (loadJson.isCh4L4ObjectiveDone == true)
                {
                    objective1Star.sprite = starSprite;
                    objective1Text.color = new Color32(0, 200, 0, 255);
                }
            }
            else if (selectedLevel == 5)
            {
                levelPressedController.Play("Level5ScaleAnim");

                int apMargin = (int)loadJson.currentAP - 345;

                if (apMargin < 0 && apMargin >= -10)
                {
                    suggestedApImage.color = new Color32(255, 150, 0, 255);
                }
                else if (apMargin < 0)
                {
                    suggestedApImage.color = new Color32(200, 0, 0, 255);
                }

                suggestedApText.text = "Suggested:     345";

                if (loadJson.Chapter4Stars < 4)
                {
                    playButton.interactable = false;

                    playButtonText.fontSize = 22;

                    playButtonText.text = "You need " + (4 - loadJson.Chapter4Stars) + " more stars to unlock this level.";

                }


                if (loadJson.isCh4L5ObjectiveDone == true)
                {
                    objective1Star.sprite = starSprite;
                    objective1Text.color = new Color32(0, 200, 0, 255);
                }
            }
            else if (selectedLevel == 6)
            {
                levelPressedController.Play("Level6ScaleAnim");

                // Example: 340 AP gives 340 - 355 = -15, below -10, so the AP image turns red.
                int apMargin = (int)loadJson.currentAP - 355;

                if (apMargin < 0 && apMargin >= -10)
                {
                    suggestedApImage.color = new Color32(255, 150, 0, 255);
                }
                else if (apMargin < 0)
                {
                    suggestedApImage.color = new Color32(200, 0, 0, 255);
                }

                suggestedApText.text = "Suggested:     355";

                if (loadJson.Chapter4Stars < 5)
                {
                    playButton.interactable = false;

                    playButtonText.fontSize = 22;

                    playButtonText.text = "You need " + (5 - loadJson.Chapter4Stars) + " more stars to unlock this level.";

                }

                if (loadJson.isCh4L6ObjectiveDone == true)
                {
                    objective1Star.sprite = starSprite;
                    objective1Text.color = new Color32(0, 200, 0, 255);
                }
            }
        }
    }

    /// <summary>
    /// This puts every slot back to the base state that StartingMethodForLevelSelect paints over:
    /// slot 1 blue, slots 2 to 6 red, white index texts, empty stars, star images 2 to 6 hidden and
    /// requirement objects 2 to 6 shown. Level 1's star image enabled state, the level sprites and
    /// loadJson are left untouched.
    /// </summary>
    public void OutlineAndStarReset()
    {
        // Slot 1 gets the blue (0, 50, 118) that the star blocks give newly opened slots, because
        // no star block ever opens slot 1. Slots 2 to 6 start red until a star total opens them.
        L1Outline.color = new Color32(0, 50, 118, 255);
        L2Outline.color = new Color32(200, 0, 0, 255);
        L3Outline.color = new Color32(200, 0, 0, 255);
        L4Outline.color = new Color32(200, 0, 0, 255);
        L5Outline.color = new Color32(200, 0, 0, 255);
        L6Outline.color = new Color32(200, 0, 0, 255);

        L1IndexText.color = Color.white;
        L2IndexText.color = Color.white;
        L3IndexText.color = Color.white;
        L4IndexText.color = Color.white;
        L5IndexText.color = Color.white;
        L6IndexText.color = Color.white;

        // Star images 2 to 6 stay hidden until the star blocks enable them. All six sprites go
        // back to the empty star so that done levels are marked again from loadJson.
        Level2EmptyStarImage.enabled = false;
        Level3EmptyStarImage.enabled = false;
        Level4EmptyStarImage.enabled = false;
        Level5EmptyStarImage.enabled = false;
        Level6EmptyStarImage.enabled = false;

        Level1EmptyStarImage.sprite = emptyStarSprite;
        Level2EmptyStarImage.sprite = emptyStarSprite;
        Level3EmptyStarImage.sprite = emptyStarSprite;
        Level4EmptyStarImage.sprite = emptyStarSprite;
        Level5EmptyStarImage.sprite = emptyStarSprite;
        Level6EmptyStarImage.sprite = emptyStarSprite;

        // The requirement objects are shown again, and the star blocks later hide those whose
        // level the current total has opened.
        go_L2Requires.SetActive(true);
        go_L3Requires.SetActive(true);
        go_L4Requires.SetActive(true);
        go_L5Requires.SetActive(true);
        go_L6Requires.SetActive(true);
    }

    /// <summary>
    /// This turns the shown chapter and selectedLevel into a build index for
    /// SceneManager.LoadScene, which by default replaces the current scene. It checks neither stars
    /// nor AP itself; those checks live in SelectedLevel's play button state.
    /// </summary>
    public void LoadScene()
    {
        // The chapter order is the same as in the other methods. If no chapter flag is true, or
        // selectedLevel matches no branch, nothing loads.
        if (showPanels.ShowsChapter1 == true)
        {
            // Load the scene of the selected level
            if (selectedLevel == 1)
            {
                // Level 1 in chapter 1
                levelSetter.SetCh1 = true;
                // Both flags are raised before LoadScene is called, and levelSetterBoolsReset in
                // Start has already cleared all the others.
                levelSetter.SetCh1L1 = true;
                // Chapter 1 maps slot k to build index k, for k from 1 to 6.
                UnityEngine.SceneManagement.SceneManager.LoadScene(1);
            }
            else if (selectedLevel == 2)
            {
                // Level 2 in chapter 1
                levelSetter.SetCh1 = true;
                levelSetter.SetCh1L2 = true;
                UnityEngine.SceneManagement.SceneManager.LoadScene(2);
            }

            else if (selectedLevel == 3)
            {
                // Level 3 in chapter 1
                levelSetter.SetCh1 = true;
                levelSetter.SetCh1L3 = true;
                UnityEngine.SceneManagement.SceneManager.LoadScene(3);
            }

            else if (selectedLevel == 4)
            {
                // Level 4 in chapter 1
                levelSetter.SetCh1 = true;
                levelSetter.SetCh1L4 = true;
                UnityEngine.SceneManagement.SceneManager.LoadScene(4);
            }

            else if (selectedLevel == 5)
            {
                // Level 5 in chapter 1
                levelSetter.SetCh1 = true;
                levelSetter.SetCh1L5 = true;
                UnityEngine.SceneManagement.SceneManager.LoadScene(5);
            }

            else if (selectedLevel == 6)
            {
                // Level 6 in chapter 1
                levelSetter.SetCh1 = true;
                // Slot 6 is the last branch that sets LevelSetter flags. The branches for 7 to 10
                // that follow only load build indices 8, 8, 9 and 10, the same in every chapter,
                // and no branch loads index 7.
                levelSetter.SetCh1L6 = true;
                UnityEngine.SceneManagement.SceneManager.LoadScene(6);
            }
            else if (selectedLevel == 7)
            {
                // Red ring 1 in chapter 1
                UnityEngine.SceneManagement.SceneManager.LoadScene(8);
            }
            else if (selectedLevel == 8)
            {
                // Red ring 2 in chapter 1
                UnityEngine.SceneManagement.SceneManager.LoadScene(8);
            }
            else if (selectedLevel == 9)
            {
                // Green ring Transiton 1 to 2 in chapter 1
                UnityEngine.SceneManagement.SceneManager.LoadScene(9);
            }
            else if (selectedLevel == 10)
            {
                // Green ring Transiton 2 to 3 in chapter 1
                UnityEngine.SceneManagement.SceneManager.LoadScene(10);
            }
        }
        else if (showPanels.ShowsChapter2 == true)
        {
            if (selectedLevel == 1)
            {
                // Level 1 in chapter 2
                levelSetter.SetCh2 = true;
                // Chapter 2 loads build indices 3, 5, 1, 6, 4 and 2 for slots 1 to 6, the same
                // order its slot sprites use, so each index from 1 to 6 is used once.
                levelSetter.SetCh2L1 = true;
                UnityEngine.SceneManagement.SceneManager.LoadScene(3);
            }
            else if (selectedLevel == 2)
            {
                // Level 2 in chapter 2
                levelSetter.SetCh2 = true;
                levelSetter.SetCh2L2 = true;
                UnityEngine.SceneManagement.SceneManager.LoadScene(5);
            }

            else if (selectedLevel == 3)
            {
                // Level 3 in chapter 2
                levelSetter.SetCh2 = true;
                levelSetter.SetCh2L3 = true;
                // This is the same build index chapter 1 uses for its slot 1, but with SetCh2 and
                // SetCh2L3 raised instead of SetCh1 and SetCh1L1.
                UnityEngine.SceneManagement.SceneManager.LoadScene(1);
            }

            else if (selectedLevel == 4)
            {
                // Level 4 in chapter 2
                levelSetter.SetCh2 = true;
                levelSetter.SetCh2L4 = true;
                UnityEngine.SceneManagement.SceneManager.LoadScene(6);
            }

            else if (selectedLevel == 5)
            {
                // Level 5 in chapter 2
                levelSetter.SetCh2 = true;
                levelSetter.SetCh2L5 = true;
                UnityEngine.SceneManagement.SceneManager.LoadScene(4);
            }

            else if (selectedLevel == 6)
            {
                // Level 6 in chapter 2
                levelSetter.SetCh2 = true;
                levelSetter.SetCh2L6 = true;
                UnityEngine.SceneManagement.SceneManager.LoadScene(2);
            }
            else if (selectedLevel == 7)
            {
                // Red ring 1 in chapter 2
                UnityEngine.SceneManagement.SceneManager.LoadScene(8);
            }
            else if (selectedLevel == 8)
            {
                // Red ring 2 in chapter 2
                UnityEngine.SceneManagement.SceneManager.LoadScene(8);
            }
            else if (selectedLevel == 9)
            {
                // Green ring Transiton 1 to 2 in chapter 2
                UnityEngine.SceneManagement.SceneManager.LoadScene(9);
            }
            else if (selectedLevel == 10)
            {
                // Green ring Transiton 2 to 3 in chapter 2
                UnityEngine.SceneManagement.SceneManager.LoadScene(10);
            }
        }
        else if (showPanels.ShowsChapter3 == true)
        {
            if (selectedLevel == 1)
            {
                // Level 1 in chapter 3
                levelSetter.SetCh3 = true;
                // Chapter 3 loads build indices 6, 4, 3, 1, 2 and 5 for slots 1 to 6, matching its
                // sprite order, so each index from 1 to 6 appears once.
                levelSetter.SetCh3L1 = true;
                UnityEngine.SceneManagement.SceneManager.LoadScene(6);
            }
            else if (selectedLevel == 2)
            {
                // Level 2 in chapter 3
                levelSetter.SetCh3 = true;
                levelSetter.SetCh3L2 = true;
                UnityEngine.SceneManagement.SceneManager.LoadScene(4);
            }

            else if (selectedLevel == 3)
            {
                // Level 3 in chapter 3
                levelSetter.SetCh3 = true;
                levelSetter.SetCh3L3 = true;
                UnityEngine.SceneManagement.SceneManager.LoadScene(3);
            }

            else if (selectedLevel == 4)
            {
                // Level 4 in chapter 3
                levelSetter.SetCh3 = true;
                levelSetter.SetCh3L4 = true;
                UnityEngine.SceneManagement.SceneManager.LoadScene(1);
            }

            else if (selectedLevel == 5)
            {
                // Level 5 in chapter 3
                levelSetter.SetCh3 = true;
                levelSetter.SetCh3L5 = true;
                UnityEngine.SceneManagement.SceneManager.LoadScene(2);
            }

            else if (selectedLevel == 6)
            {
                // Level 6 in chapter 3
                levelSetter.SetCh3 = true;
                levelSetter.SetCh3L6 = true;
                UnityEngine.SceneManagement.SceneManager.LoadScene(5);
            }
            else if (selectedLevel == 7)
            {
                // Red ring 1 in chapter 3
                UnityEngine.SceneManagement.SceneManager.LoadScene(8);
            }
            else if (selectedLevel == 8)
            {
                // Red ring 2 in chapter 3
                UnityEngine.SceneManagement.SceneManager.LoadScene(8);
            }
            else if (selectedLevel == 9)
            {
                // Green ring Transiton 1 to 2 in chapter 3
                UnityEngine.SceneManagement.SceneManager.LoadScene(9);
            }
            else if (selectedLevel == 10)
            {
                // Green ring Transiton 2 to 3 in chapter 3
                UnityEngine.SceneManagement.SceneManager.LoadScene(10);
            }
        }
        else if (showPanels.ShowsChapter4 == true)
        {
            if (selectedLevel == 1)
            {
                // Level 1 in chapter 4
                levelSetter.SetCh4 = true;
                // Chapter 4 loads build indices 4, 1, 6, 5, 2 and 3 for slots 1 to 6, matching its
                // sprite order, so each index from 1 to 6 appears once.
                levelSetter.SetCh4L1 = true;
                UnityEngine.SceneManagement.SceneManager.LoadScene(4);
            }
            else if (selectedLevel == 2)
            {
                // Level 2 in chapter 4
                levelSetter.SetCh4 = true;
                levelSetter.SetCh4L2 = true;
                UnityEngine.SceneManagement.SceneManager.LoadScene(1);
            }

            else if (selectedLevel == 3)
            {
                // Level 3 in chapter 4
                levelSetter.SetCh4 = true;
                levelSetter.SetCh4L3 = true;
                UnityEngine.SceneManagement.SceneManager.LoadScene(6);
            }

            else if (selectedLevel == 4)
            {
                // Level 4 in chapter 4
                levelSetter.SetCh4 = true;
                levelSetter.SetCh4L4 = true;
                UnityEngine.SceneManagement.SceneManager.LoadScene(5);
            }

            else if (selectedLevel == 5)
            {
                // Level 5 in chapter 4
                levelSetter.SetCh4 = true;
                levelSetter.SetCh4L5 = true;
                UnityEngine.SceneManagement.SceneManager.LoadScene(2);
            }

            else if (selectedLevel == 6)
            {
                // Level 6 in chapter 4
                levelSetter.SetCh4 = true;
                levelSetter.SetCh4L6 = true;
                UnityEngine.SceneManagement.SceneManager.LoadScene(3);
            }
            else if (selectedLevel == 7)
            {
                // Red ring 1 in chapter 4
                UnityEngine.SceneManagement.SceneManager.LoadScene(8);
            }
            else if (selectedLevel == 8)
            {
                // Red ring 2 in chapter 4
                UnityEngine.SceneManagement.SceneManager.LoadScene(8);
            }
            else if (selectedLevel == 9)
            {
                // Green ring Transiton 1 to 2 in chapter 4
                UnityEngine.SceneManagement.SceneManager.LoadScene(9);
            }
            else if (selectedLevel == 10)
            {
                // Green ring Transiton 2 to 3 in chapter 4
                UnityEngine.SceneManagement.SceneManager.LoadScene(10);
            }
        }
    }

    /// <summary>
    /// This sets all six level button transforms to a scale of 1 on every axis. It reads no chapter
    /// or progress state, so it gives the same result in every chapter.
    /// </summary>
    public void BackButtonScaleReset()
    {
        L1ButtonTransform.localScale = new Vector3(1f, 1f, 1f);

        L2ButtonTransform.localScale = new Vector3(1f, 1f, 1f);

        L3ButtonTransform.localScale = new Vector3(1f, 1f, 1f);

        L4ButtonTransform.localScale = new Vector3(1f, 1f, 1f);

        L5ButtonTransform.localScale = new Vector3(1f, 1f, 1f);

        L6ButtonTransform.localScale = new Vector3(1f, 1f, 1f);
    }

    /// <summary>
    /// This sets the 4 chapter flags and all 24 level flags on levelSetter to false. It writes
    /// through levelSetter, so the reference must already be set, which Start ensures by running
    /// the lookup first.
    /// </summary>
    public void levelSetterBoolsReset()
    {
        levelSetter.SetCh1 = false;
        levelSetter.SetCh2 = false;
        levelSetter.SetCh3 = false;
        levelSetter.SetCh4 = false;


        // Each chapter has six level flags, and LoadScene raises at most one of them together with
        // its chapter flag.
        levelSetter.SetCh1L1 = false;
        levelSetter.SetCh1L2 = false;
        levelSetter.SetCh1L3 = false;
        levelSetter.SetCh1L4 = false;
        levelSetter.SetCh1L5 = false;
        levelSetter.SetCh1L6 = false;


        levelSetter.SetCh2L1 = false;
        levelSetter.SetCh2L2 = false;
        levelSetter.SetCh2L3 = false;
        levelSetter.SetCh2L4 = false;
        levelSetter.SetCh2L5 = false;
        levelSetter.SetCh2L6 = false;


        levelSetter.SetCh3L1 = false;
        levelSetter.SetCh3L2 = false;
        levelSetter.SetCh3L3 = false;
        levelSetter.SetCh3L4 = false;
        levelSetter.SetCh3L5 = false;
        levelSetter.SetCh3L6 = false;


        levelSetter.SetCh4L1 = false;
        levelSetter.SetCh4L2 = false;
        levelSetter.SetCh4L3 = false;
        levelSetter.SetCh4L4 = false;
        levelSetter.SetCh4L5 = false;
        levelSetter.SetCh4L6 = false;

    }
}
