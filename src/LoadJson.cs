/*
 * Keeps the player's saved progress in memory and passes it on to a SaveJson component. Load reads
 * Player.json from the persistent data folder into this component's public fields, or fills them
 * with fresh-start values when the file is absent, and then derives currentAP from the chosen
 * plane. loadJsonToSaveJson copies those same fields one by one into saveJson.player. Unity calls
 * Awake before OnEnable, so the file is read first, and the copy and the two SaveJson stat calls
 * then run on the values just read. The public fields are the shared state between the file, this
 * component and saveJson.player.
 */
using System.IO;
using UnityEngine;

/// <summary>
/// Every public field here shows in the Inspector, but Awake runs Load before anything else, and
/// both branches of Load assign every saved field. Inspector values typed into those fields are
/// therefore replaced at startup. saveJson is the only field that has to be set by hand.
/// </summary>
public class LoadJson : MonoBehaviour
{
    [Header("References to scripts")]
    public SaveJson saveJson;

    [Header("Player's chosen plane attributes")]
    public int chosenPlaneJson;
    /// <summary>
    /// Stats of the chosen plane as last loaded. Speed is a float, while handling, boost power and
    /// acceleration are ints. These become player.name, speed, Handling, BoostPower and
    /// Acceleration when copied.
    /// </summary>
    public string LoadedName;
    public float LoadedSpeed;
    public int LoadedHandling;
    public int LoadedBoostPower;
    public int LoadedAcceleration;
    /// <summary>
    /// One AP value per plane, all four kept at once whichever plane is chosen. currentAP is picked
    /// from these four, so changing one shows in currentAP only after the next Load or stat call.
    /// </summary>
    public float SPPAP;
    public float P47AP;
    public float F16AP;
    public float JETAP;
    /// <summary>
    /// currentAP is not saved: Load and SaveJson.SetStatsForAllPlanes set it to the chosen plane's
    /// AP, which the level select compares with each level's suggested AP.
    /// </summary>
    public float currentAP;

    [Header("Player's unlocked planes")]
    public bool UnlockedP47;
    public bool UnlockedF16;
    public bool UnlockedJET;

    [Header("Players unlocked levels")]
    public bool UnlockedCh1L2;
    public bool UnlockedCh1L3;
    public bool UnlockedCh1L4;
    public bool UnlockedCh1L5;
    public bool UnlockedCh1L6;

    public bool UnlockedCh2L2;
    public bool UnlockedCh2L3;
    public bool UnlockedCh2L4;
    public bool UnlockedCh2L5;
    public bool UnlockedCh2L6;

    public bool UnlockedCh3L2;
    public bool UnlockedCh3L3;
    public bool UnlockedCh3L4;
    public bool UnlockedCh3L5;
    public bool UnlockedCh3L6;

    public bool UnlockedCh4L2;
    public bool UnlockedCh4L3;
    public bool UnlockedCh4L4;
    public bool UnlockedCh4L5;
    public bool UnlockedCh4L6;

    [Header("Player's bought upgrades")]
    public bool BoughtSPPStage1Speed;
    public bool BoughtSPPStage2Speed;
    public bool BoughtSPPStage3Speed;
    public bool BoughtSPPStage4Speed;
    public bool BoughtSPPStage5Speed;

    public bool BoughtSPPStage1Handling;
    public bool BoughtSPPStage2Handling;
    public bool BoughtSPPStage3Handling;
    public bool BoughtSPPStage4Handling;
    public bool BoughtSPPStage5Handling;

    public bool BoughtSPPStage1BoostPower;
    public bool BoughtSPPStage2BoostPower;
    public bool BoughtSPPStage3BoostPower;
    public bool BoughtSPPStage4BoostPower;
    public bool BoughtSPPStage5BoostPower;

    public bool BoughtSPPStage1Acceleration;
    public bool BoughtSPPStage2Acceleration;
    public bool BoughtSPPStage3Acceleration;
    public bool BoughtSPPStage4Acceleration;
    public bool BoughtSPPStage5Acceleration;

    public bool BoughtP47Stage1Speed;
    public bool BoughtP47Stage2Speed;
    public bool BoughtP47Stage3Speed;
    public bool BoughtP47Stage4Speed;
    public bool BoughtP47Stage5Speed;

    public bool BoughtP47Stage1Handling;
    public bool BoughtP47Stage2Handling;
    public bool BoughtP47Stage3Handling;
    public bool BoughtP47Stage4Handling;
    public bool BoughtP47Stage5Handling;

    public bool BoughtP47Stage1BoostPower;
    public bool BoughtP47Stage2BoostPower;
    public bool BoughtP47Stage3BoostPower;
    public bool BoughtP47Stage4BoostPower;
    public bool BoughtP47Stage5BoostPower;

    public bool BoughtP47Stage1Acceleration;
    public bool BoughtP47Stage2Acceleration;
    public bool BoughtP47Stage3Acceleration;
    public bool BoughtP47Stage4Acceleration;
    public bool BoughtP47Stage5Acceleration;

    public bool BoughtF16Stage1Speed;
    public bool BoughtF16Stage2Speed;
    public bool BoughtF16Stage3Speed;
    public bool BoughtF16Stage4Speed;
    public bool BoughtF16Stage5Speed;

    public bool BoughtF16Stage1Handling;
    public bool BoughtF16Stage2Handling;
    public bool BoughtF16Stage3Handling;
    public bool BoughtF16Stage4Handling;
    public bool BoughtF16Stage5Handling;

    public bool BoughtF16Stage1BoostPower;
    public bool BoughtF16Stage2BoostPower;
    public bool BoughtF16Stage3BoostPower;
    public bool BoughtF16Stage4BoostPower;
    public bool BoughtF16Stage5BoostPower;

    public bool BoughtF16Stage1Acceleration;
    public bool BoughtF16Stage2Acceleration;
    public bool BoughtF16Stage3Acceleration;
    public bool BoughtF16Stage4Acceleration;
    public bool BoughtF16Stage5Acceleration;

    public bool BoughtJETStage1Speed;
    public bool BoughtJETStage2Speed;
    public bool BoughtJETStage3Speed;
    public bool BoughtJETStage4Speed;
    public bool BoughtJETStage5Speed;

    public bool BoughtJETStage1Handling;
    public bool BoughtJETStage2Handling;
    public bool BoughtJETStage3Handling;
    public bool BoughtJETStage4Handling;
    public bool BoughtJETStage5Handling;

    public bool BoughtJETStage1BoostPower;
    public bool BoughtJETStage2BoostPower;
    public bool BoughtJETStage3BoostPower;
    public bool BoughtJETStage4BoostPower;
    public bool BoughtJETStage5BoostPower;

    public bool BoughtJETStage1Acceleration;
    public bool BoughtJETStage2Acceleration;
    public bool BoughtJETStage3Acceleration;
    public bool BoughtJETStage4Acceleration;
    public bool BoughtJETStage5Acceleration;

    [Header("Player's scores")]
    public float Total;
    public int TotalGold;

    /// <summary>
    /// Objective flags cover all six levels of each of the four chapters, 24 in all. They differ
    /// from the unlock flags, which start at level 2.
    /// </summary>
    public bool isCh1L1ObjectiveDone;
    public bool isCh1L2ObjectiveDone;
    public bool isCh1L3ObjectiveDone;
    public bool isCh1L4ObjectiveDone;
    public bool isCh1L5ObjectiveDone;
    public bool isCh1L6ObjectiveDone;

    public bool isCh2L1ObjectiveDone;
    public bool isCh2L2ObjectiveDone;
    public bool isCh2L3ObjectiveDone;
    public bool isCh2L4ObjectiveDone;
    public bool isCh2L5ObjectiveDone;
    public bool isCh2L6ObjectiveDone;

    public bool isCh3L1ObjectiveDone;
    public bool isCh3L2ObjectiveDone;
    public bool isCh3L3ObjectiveDone;
    public bool isCh3L4ObjectiveDone;
    public bool isCh3L5ObjectiveDone;
    public bool isCh3L6ObjectiveDone;

    public bool isCh4L1ObjectiveDone;
    public bool isCh4L2ObjectiveDone;
    public bool isCh4L3ObjectiveDone;
    public bool isCh4L4ObjectiveDone;
    public bool isCh4L5ObjectiveDone;
    public bool isCh4L6ObjectiveDone;

    /// <summary>
    /// Per-level star flags exist for the six chapter-one levels only. The other chapters are
    /// represented here just by their ChapterNStars count.
    /// </summary>
    public bool Ch1L1Star;
    public bool Ch1L2Star;
    public bool Ch1L3Star;
    public bool Ch1L4Star;
    public bool Ch1L5Star;
    public bool Ch1L6Star;


    /// <summary>
    /// Counts, not flags. TotalStars is stored and loaded as it stands, and nothing in this
    /// component sums the four chapter counts into it.
    /// </summary>
    public int Chapter1Stars;
    public int Chapter2Stars;
    public int Chapter3Stars;
    public int Chapter4Stars;
    public int TotalStars;

    /// <summary>
    /// Load runs first so that every field is filled before OnEnable copies them into
    /// saveJson.player. Unity calls OnEnable right after Awake for an object that starts enabled.
    /// </summary>
    private void Awake()
    {
        Load();
        // Both settings apply to the whole application, not just while this object exists. The
        // screen is kept awake and the frame rate is capped at 60. If Load throws, for example on
        // a file that cannot be read or parsed, these two lines are never reached.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Application.targetFrameRate = 60;
    }

    /// <summary>
    /// This runs on every enable, not just the first. Load is not called here, so each re-enable
    /// copies the values Load last read (in Awake or after a save) back into saveJson.player. Any
    /// change made to saveJson.player since the last save is overwritten by those older values.
    /// </summary>
    private void OnEnable()
    {
        // The copy comes first so that saveJson.player already holds the loaded values when the
        // two SaveJson calls after it run.
        loadJsonToSaveJson();
        saveJson.SetStatsForAllPlanes();
        saveJson.SetStatsForPlayerPlane();
    }

    /// <summary>
    /// Empty: all startup work happens in Awake and OnEnable, and Unity runs both before Start.
    /// </summary>
    private void Start()
    {
        
    }

    /// <summary>
    /// Copies every saved field into the matching member of saveJson.player, one assignment each,
    /// with no checks or conversions. Whatever Load last produced, from the file or from the
    /// fresh-start values, is what saveJson.player ends up holding. currentAP is not copied. Any
    /// new saved value needs a line here as well as a line in each branch of Load. A field left out
    /// of either branch keeps its earlier value between reads.
    /// </summary>
    public void loadJsonToSaveJson()
    {

        // These six are the only members whose names differ between the two sides: chosenPlaneJson
        // becomes player.id, and each Loaded stat becomes the member without the prefix. Every
        // other field keeps the same name.
        saveJson.player.id = chosenPlaneJson;
        saveJson.player.name = LoadedName;
        saveJson.player.speed = LoadedSpeed;
        saveJson.player.Handling = LoadedHandling;
        saveJson.player.BoostPower = LoadedBoostPower;
        saveJson.player.Acceleration = LoadedAcceleration;
        // The four per-plane AP values travel as stored. The choice of which one applies is left
        // to the calls made after this copy.
        saveJson.player.SPPAP = SPPAP;
        saveJson.player.P47AP = P47AP;
        saveJson.player.F16AP = F16AP;
        saveJson.player.JETAP = JETAP;

        // Objective flags, chapter by chapter and level 1 to 6 within each chapter, the same order
        // as the fields.
        saveJson.player.isCh1L1ObjectiveDone = isCh1L1ObjectiveDone;
        saveJson.player.isCh1L2ObjectiveDone = isCh1L2ObjectiveDone;
        saveJson.player.isCh1L3ObjectiveDone = isCh1L3ObjectiveDone;
        saveJson.player.isCh1L4ObjectiveDone = isCh1L4ObjectiveDone;
        saveJson.player.isCh1L5ObjectiveDone = isCh1L5ObjectiveDone;
        saveJson.player.isCh1L6ObjectiveDone = isCh1L6ObjectiveDone;

        saveJson.player.isCh2L1ObjectiveDone = isCh2L1ObjectiveDone;
        saveJson.player.isCh2L2ObjectiveDone = isCh2L2ObjectiveDone;
        saveJson.player.isCh2L3ObjectiveDone = isCh2L3ObjectiveDone;
        saveJson.player.isCh2L4ObjectiveDone = isCh2L4ObjectiveDone;
        saveJson.player.isCh2L5ObjectiveDone = isCh2L5ObjectiveDone;
        saveJson.player.isCh2L6ObjectiveDone = isCh2L6ObjectiveDone;

        saveJson.player.isCh3L1ObjectiveDone = isCh3L1ObjectiveDone;
        saveJson.player.isCh3L2ObjectiveDone = isCh3L2ObjectiveDone;
        saveJson.player.isCh3L3ObjectiveDone = isCh3L3ObjectiveDone;
        saveJson.player.isCh3L4ObjectiveDone = isCh3L4ObjectiveDone;
        saveJson.player.isCh3L5ObjectiveDone = isCh3L5ObjectiveDone;
        saveJson.player.isCh3L6ObjectiveDone = isCh3L6ObjectiveDone;

        saveJson.player.isCh4L1ObjectiveDone = isCh4L1ObjectiveDone;
        saveJson.player.isCh4L2ObjectiveDone = isCh4L2ObjectiveDone;
        saveJson.player.isCh4L3ObjectiveDone = isCh4L3ObjectiveDone;
        saveJson.player.isCh4L4ObjectiveDone = isCh4L4ObjectiveDone;
        saveJson.player.isCh4L5ObjectiveDone = isCh4L5ObjectiveDone;
        saveJson.player.isCh4L6ObjectiveDone = isCh4L6ObjectiveDone;

        // Only the six chapter-one star flags exist to copy.
        saveJson.player.Ch1L1Star = Ch1L1Star;
        saveJson.player.Ch1L2Star = Ch1L2Star;
        saveJson.player.Ch1L3Star = Ch1L3Star;
        saveJson.player.Ch1L4Star = Ch1L4Star;
        saveJson.player.Ch1L5Star = Ch1L5Star;
        saveJson.player.Ch1L6Star = Ch1L6Star;

        // Unlock flags for levels 2 to 6 of each chapter, five per chapter.
        saveJson.player.UnlockedCh1L2 = UnlockedCh1L2;
        saveJson.player.UnlockedCh1L3 = UnlockedCh1L3;
        saveJson.player.UnlockedCh1L4 = UnlockedCh1L4;
        saveJson.player.UnlockedCh1L5 = UnlockedCh1L5;
        saveJson.player.UnlockedCh1L6 = UnlockedCh1L6;

        saveJson.player.UnlockedCh2L2 = UnlockedCh2L2;
        saveJson.player.UnlockedCh2L3 = UnlockedCh2L3;
        saveJson.player.UnlockedCh2L4 = UnlockedCh2L4;
        saveJson.player.UnlockedCh2L5 = UnlockedCh2L5;
        saveJson.player.UnlockedCh2L6 = UnlockedCh2L6;

        saveJson.player.UnlockedCh3L2 = UnlockedCh3L2;
        saveJson.player.UnlockedCh3L3 = UnlockedCh3L3;
        saveJson.player.UnlockedCh3L4 = UnlockedCh3L4;
        saveJson.player.UnlockedCh3L5 = UnlockedCh3L5;
        saveJson.player.UnlockedCh3L6 = UnlockedCh3L6;

        saveJson.player.UnlockedCh4L2 = UnlockedCh4L2;
        saveJson.player.UnlockedCh4L3 = UnlockedCh4L3;
        saveJson.player.UnlockedCh4L4 = UnlockedCh4L4;
        saveJson.player.UnlockedCh4L5 = UnlockedCh4L5;
        saveJson.player.UnlockedCh4L6 = UnlockedCh4L6;

        // The four chapter counts and TotalStars are copied as separate values. If they disagree
        // in the file, they disagree in saveJson.player too, since neither side recomputes the
        // total.
        saveJson.player.Chapter1Stars = Chapter1Stars;
        saveJson.player.Chapter2Stars = Chapter2Stars;
        saveJson.player.Chapter3Stars = Chapter3Stars;
        saveJson.player.Chapter4Stars = Chapter4Stars;

        saveJson.player.Total = Total;
        saveJson.player.TotalStars = TotalStars;
        saveJson.player.TotalGold = TotalGold;

        // Plane unlocks are written in the order P47, JET, F16 here and P47, F16, JET in Load.
        // Each line copies one independent flag, so the order has no effect.
        saveJson.player.UnlockedP47 = UnlockedP47;
        saveJson.player.UnlockedJET = UnlockedJET;
        saveJson.player.UnlockedF16 = UnlockedF16;

        // The 80 purchase flags follow in the same plane, stat and stage layout as the fields.
        saveJson.player.BoughtSPPStage1Speed = BoughtSPPStage1Speed;
        saveJson.player.BoughtSPPStage2Speed = BoughtSPPStage2Speed;
        saveJson.player.BoughtSPPStage3Speed = BoughtSPPStage3Speed;
        saveJson.player.BoughtSPPStage4Speed = BoughtSPPStage4Speed;
        saveJson.player.BoughtSPPStage5Speed = BoughtSPPStage5Speed;

        saveJson.player.BoughtSPPStage1Handling = BoughtSPPStage1Handling;
        saveJson.player.BoughtSPPStage2Handling = BoughtSPPStage2Handling;
        saveJson.player.BoughtSPPStage3Handling = BoughtSPPStage3Handling;
        saveJson.player.BoughtSPPStage4Handling = BoughtSPPStage4Handling;
        saveJson.player.BoughtSPPStage5Handling = BoughtSPPStage5Handling;

        saveJson.player.BoughtSPPStage1BoostPower = BoughtSPPStage1BoostPower;
        saveJson.player.BoughtSPPStage2BoostPower = BoughtSPPStage2BoostPower;
        saveJson.player.BoughtSPPStage3BoostPower = BoughtSPPStage3BoostPower;
        saveJson.player.BoughtSPPStage4BoostPower = BoughtSPPStage4BoostPower;
        saveJson.player.BoughtSPPStage5BoostPower = BoughtSPPStage5BoostPower;

        saveJson.player.BoughtSPPStage1Acceleration = BoughtSPPStage1Acceleration;
        saveJson.player.BoughtSPPStage2Acceleration = BoughtSPPStage2Acceleration;
        saveJson.player.BoughtSPPStage3Acceleration = BoughtSPPStage3Acceleration;
        saveJson.player.BoughtSPPStage4Acceleration = BoughtSPPStage4Acceleration;
        saveJson.player.BoughtSPPStage5Acceleration = BoughtSPPStage5Acceleration;

        saveJson.player.BoughtP47Stage1Speed = BoughtP47Stage1Speed;
        saveJson.player.BoughtP47Stage2Speed = BoughtP47Stage2Speed;
        saveJson.player.BoughtP47Stage3Speed = BoughtP47Stage3Speed;
        saveJson.player.BoughtP47Stage4Speed = BoughtP47Stage4Speed;
        saveJson.player.BoughtP47Stage5Speed = BoughtP47Stage5Speed;

        saveJson.player.BoughtP47Stage1Handling = BoughtP47Stage1Handling;
        saveJson.player.BoughtP47Stage2Handling = BoughtP47Stage2Handling;
        saveJson.player.BoughtP47Stage3Handling = BoughtP47Stage3Handling;
        saveJson.player.BoughtP47Stage4Handling = BoughtP47Stage4Handling;
        saveJson.player.BoughtP47Stage5Handling = BoughtP47Stage5Handling;

        saveJson.player.BoughtP47Stage1BoostPower = BoughtP47Stage1BoostPower;
        saveJson.player.BoughtP47Stage2BoostPower = BoughtP47Stage2BoostPower;
        saveJson.player.BoughtP47Stage3BoostPower = BoughtP47Stage3BoostPower;
        saveJson.player.BoughtP47Stage4BoostPower = BoughtP47Stage4BoostPower;
        saveJson.player.BoughtP47Stage5BoostPower = BoughtP47Stage5BoostPower;

        saveJson.player.BoughtP47Stage1Acceleration = BoughtP47Stage1Acceleration;
        saveJson.player.BoughtP47Stage2Acceleration = BoughtP47Stage2Acceleration;
        saveJson.player.BoughtP47Stage3Acceleration = BoughtP47Stage3Acceleration;
        saveJson.player.BoughtP47Stage4Acceleration = BoughtP47Stage4Acceleration;
        saveJson.player.BoughtP47Stage5Acceleration = BoughtP47Stage5Acceleration;

        saveJson.player.BoughtF16Stage1Speed = BoughtF16Stage1Speed;
        saveJson.player.BoughtF16Stage2Speed = BoughtF16Stage2Speed;
        saveJson.player.BoughtF16Stage3Speed = BoughtF16Stage3Speed;
        saveJson.player.BoughtF16Stage4Speed = BoughtF16Stage4Speed;
        saveJson.player.BoughtF16Stage5Speed = BoughtF16Stage5Speed;

        saveJson.player.BoughtF16Stage1Handling = BoughtF16Stage1Handling;
        saveJson.player.BoughtF16Stage2Handling = BoughtF16Stage2Handling;
        saveJson.player.BoughtF16Stage3Handling = BoughtF16Stage3Handling;
        saveJson.player.BoughtF16Stage4Handling = BoughtF16Stage4Handling;
        saveJson.player.BoughtF16Stage5Handling = BoughtF16Stage5Handling;

        saveJson.player.BoughtF16Stage1BoostPower = BoughtF16Stage1BoostPower;
        saveJson.player.BoughtF16Stage2BoostPower = BoughtF16Stage2BoostPower;
        saveJson.player.BoughtF16Stage3BoostPower = BoughtF16Stage3BoostPower;
        saveJson.player.BoughtF16Stage4BoostPower = BoughtF16Stage4BoostPower;
        saveJson.player.BoughtF16Stage5BoostPower = BoughtF16Stage5BoostPower;

        saveJson.player.BoughtF16Stage1Acceleration = BoughtF16Stage1Acceleration;
        saveJson.player.BoughtF16Stage2Acceleration = BoughtF16Stage2Acceleration;
        saveJson.player.BoughtF16Stage3Acceleration = BoughtF16Stage3Acceleration;
        saveJson.player.BoughtF16Stage4Acceleration = BoughtF16Stage4Acceleration;
        saveJson.player.BoughtF16Stage5Acceleration = BoughtF16Stage5Acceleration;

        saveJson.player.BoughtJETStage1Speed = BoughtJETStage1Speed;
        saveJson.player.BoughtJETStage2Speed = BoughtJETStage2Speed;
        saveJson.player.BoughtJETStage3Speed = BoughtJETStage3Speed;
        saveJson.player.BoughtJETStage4Speed = BoughtJETStage4Speed;
        saveJson.player.BoughtJETStage5Speed = BoughtJETStage5Speed;

        saveJson.player.BoughtJETStage1Handling = BoughtJETStage1Handling;
        saveJson.player.BoughtJETStage2Handling = BoughtJETStage2Handling;
        saveJson.player.BoughtJETStage3Handling = BoughtJETStage3Handling;
        saveJson.player.BoughtJETStage4Handling = BoughtJETStage4Handling;
        saveJson.player.BoughtJETStage5Handling = BoughtJETStage5Handling;

        saveJson.player.BoughtJETStage1BoostPower = BoughtJETStage1BoostPower;
        saveJson.player.BoughtJETStage2BoostPower = BoughtJETStage2BoostPower;
        saveJson.player.BoughtJETStage3BoostPower = BoughtJETStage3BoostPower;
        saveJson.player.BoughtJETStage4BoostPower = BoughtJETStage4BoostPower;
        saveJson.player.BoughtJETStage5BoostPower = BoughtJETStage5BoostPower;

        saveJson.player.BoughtJETStage1Acceleration = BoughtJETStage1Acceleration;
        saveJson.player.BoughtJETStage2Acceleration = BoughtJETStage2Acceleration;
        saveJson.player.BoughtJETStage3Acceleration = BoughtJETStage3Acceleration;
        saveJson.player.BoughtJETStage4Acceleration = BoughtJETStage4Acceleration;
        saveJson.player.BoughtJETStage5Acceleration = BoughtJETStage5Acceleration;
    }

    /// <summary>
    /// Fills every saved field, either from Player.json or, if that file is absent, from
    /// fresh-start values, and then sets currentAP. It never writes the file. Each call replaces
    /// all field values, so calling it again discards any changes made to these fields since the
    /// last read. It does not touch saveJson; loadJsonToSaveJson has to run afterwards to pass the
    /// result on.
    /// </summary>
    public void Load()
    {
        // The file sits in Unity's per-application persistent data folder under a fixed name.
        // Whatever writes the save has to use the same path for Load to find it.
        string path = Application.persistentDataPath + "/Player.json";

        // Existence is the only check made before reading. A file that exists but is empty or not
        // valid JSON still takes this branch rather than the fresh-start one.
        if (File.Exists(path))
        {
            using (FileStream stream = File.Open(path, FileMode.Open))
            {
                string json;

                // The whole file is read into one string before any parsing. Disposing the reader
                // also closes the stream it wraps.
                using(StreamReader reader = new StreamReader(stream))
                {
                    json = reader.ReadToEnd();
                }

                // JsonUtility builds a new Character from the text, matching JSON keys to
                // Character's field names. A key absent from the file leaves that field at
                // whatever a new Character starts with, not at the fresh-start values of the other
                // branch.
                Character data = JsonUtility.FromJson<Character>(json);

                // These assignments mirror loadJsonToSaveJson in reverse: data's id and plain stat
                // names go into chosenPlaneJson and the Loaded fields, and every other member goes
                // into the field of the same name.
                chosenPlaneJson = data.id;
                LoadedName = data.name;
                LoadedSpeed = data.speed;
                LoadedHandling = data.Handling;
                LoadedBoostPower = data.BoostPower;
                LoadedAcceleration = data.Acceleration;
                SPPAP = data.SPPAP;
                P47AP = data.P47AP;
                F16AP = data.F16AP;
                JETAP = data.JETAP;

                // Objective flags, six per chapter across four chapters, read straight from the
                // file.
                isCh1L1ObjectiveDone = data.isCh1L1ObjectiveDone;
                isCh1L2ObjectiveDone = data.isCh1L2ObjectiveDone;
                isCh1L3ObjectiveDone = data.isCh1L3ObjectiveDone;
                isCh1L4ObjectiveDone = data.isCh1L4ObjectiveDone;
                isCh1L5ObjectiveDone = data.isCh1L5ObjectiveDone;
                isCh1L6ObjectiveDone = data.isCh1L6ObjectiveDone;

                isCh2L1ObjectiveDone = data.isCh2L1ObjectiveDone;
                isCh2L2ObjectiveDone = data.isCh2L2ObjectiveDone;
                isCh2L3ObjectiveDone = data.isCh2L3ObjectiveDone;
                isCh2L4ObjectiveDone = data.isCh2L4ObjectiveDone;
                isCh2L5ObjectiveDone = data.isCh2L5ObjectiveDone;
                isCh2L6ObjectiveDone = data.isCh2L6ObjectiveDone;

                isCh3L1ObjectiveDone = data.isCh3L1ObjectiveDone;
                isCh3L2ObjectiveDone = data.isCh3L2ObjectiveDone;
                isCh3L3ObjectiveDone = data.isCh3L3ObjectiveDone;
                isCh3L4ObjectiveDone = data.isCh3L4ObjectiveDone;
                isCh3L5ObjectiveDone = data.isCh3L5ObjectiveDone;
                isCh3L6ObjectiveDone = data.isCh3L6ObjectiveDone;

                isCh4L1ObjectiveDone = data.isCh4L1ObjectiveDone;
                isCh4L2ObjectiveDone = data.isCh4L2ObjectiveDone;
                isCh4L3ObjectiveDone = data.isCh4L3ObjectiveDone;
                isCh4L4ObjectiveDone = data.isCh4L4ObjectiveDone;
                isCh4L5ObjectiveDone = data.isCh4L5ObjectiveDone;
                isCh4L6ObjectiveDone = data.isCh4L6ObjectiveDone;

                Ch1L1Star = data.Ch1L1Star;
                Ch1L2Star = data.Ch1L2Star;
                Ch1L3Star = data.Ch1L3Star;
                Ch1L4Star = data.Ch1L4Star;
                Ch1L5Star = data.Ch1L5Star;
                Ch1L6Star = data.Ch1L6Star;

                // Level unlock flags, levels 2 to 6 of each chapter.
                UnlockedCh1L2 = data.UnlockedCh1L2;
                UnlockedCh1L3 = data.UnlockedCh1L3;
                UnlockedCh1L4 = data.UnlockedCh1L4;
                UnlockedCh1L5 = data.UnlockedCh1L5;
                UnlockedCh1L6 = data.UnlockedCh1L6;

                UnlockedCh2L2 = data.UnlockedCh2L2;
                UnlockedCh2L3 = data.UnlockedCh2L3;
                UnlockedCh2L4 = data.UnlockedCh2L4;
                UnlockedCh2L5 = data.UnlockedCh2L5;
                UnlockedCh2L6 = data.UnlockedCh2L6;

                UnlockedCh3L2 = data.UnlockedCh3L2;
                UnlockedCh3L3 = data.UnlockedCh3L3;
                UnlockedCh3L4 = data.UnlockedCh3L4;
                UnlockedCh3L5 = data.UnlockedCh3L5;
                UnlockedCh3L6 = data.UnlockedCh3L6;

                UnlockedCh4L2 = data.UnlockedCh4L2;
                UnlockedCh4L3 = data.UnlockedCh4L3;
                UnlockedCh4L4 = data.UnlockedCh4L4;
                UnlockedCh4L5 = data.UnlockedCh4L5;
                UnlockedCh4L6 = data.UnlockedCh4L6;

                // Counts are taken as stored. They are not rebuilt here from the objective or star
                // flags.
                Chapter1Stars = data.Chapter1Stars;
                Chapter2Stars = data.Chapter2Stars;
                Chapter3Stars = data.Chapter3Stars;
                Chapter4Stars = data.Chapter4Stars;
                
                // No range check is applied. A negative TotalGold, or a TotalStars that differs
                // from the sum of the chapter counts, is kept exactly as read.
                Total = data.Total;
                TotalStars = data.TotalStars;
                TotalGold = data.TotalGold;

                // Plane unlock flags. SPP has none, since it needs no unlock.
                UnlockedP47 = data.UnlockedP47;
                UnlockedF16 = data.UnlockedF16;
                UnlockedJET = data.UnlockedJET;

                // From here on, the 80 purchase flags, plane by plane and, within each plane, stat
                // by stat from stage 1 to 5.
                BoughtSPPStage1Speed = data.BoughtSPPStage1Speed;
                BoughtSPPStage2Speed = data.BoughtSPPStage2Speed;
                BoughtSPPStage3Speed = data.BoughtSPPStage3Speed;
                BoughtSPPStage4Speed = data.BoughtSPPStage4Speed;
                BoughtSPPStage5Speed = data.BoughtSPPStage5Speed;

                BoughtSPPStage1Handling = data.BoughtSPPStage1Handling;
                BoughtSPPStage2Handling = data.BoughtSPPStage2Handling;
                BoughtSPPStage3Handling = data.BoughtSPPStage3Handling;
                BoughtSPPStage4Handling = data.BoughtSPPStage4Handling;
                BoughtSPPStage5Handling = data.BoughtSPPStage5Handling;

                BoughtSPPStage1BoostPower = data.BoughtSPPStage1BoostPower;
                BoughtSPPStage2BoostPower = data.BoughtSPPStage2BoostPower;
                BoughtSPPStage3BoostPower = data.BoughtSPPStage3BoostPower;
                BoughtSPPStage4BoostPower = data.BoughtSPPStage4BoostPower;
                BoughtSPPStage5BoostPower = data.BoughtSPPStage5BoostPower;

                BoughtSPPStage1Acceleration = data.BoughtSPPStage1Acceleration;
                BoughtSPPStage2Acceleration = data.BoughtSPPStage2Acceleration;
                BoughtSPPStage3Acceleration = data.BoughtSPPStage3Acceleration;
                BoughtSPPStage4Acceleration = data.BoughtSPPStage4Acceleration;
                BoughtSPPStage5Acceleration = data.BoughtSPPStage5Acceleration;

                BoughtP47Stage1Speed = data.BoughtP47Stage1Speed;
                BoughtP47Stage2Speed = data.BoughtP47Stage2Speed;
                BoughtP47Stage3Speed = data.BoughtP47Stage3Speed;
                BoughtP47Stage4Speed = data.BoughtP47Stage4Speed;
                BoughtP47Stage5Speed = data.BoughtP47Stage5Speed;

                BoughtP47Stage1Handling = data.BoughtP47Stage1Handling;
                BoughtP47Stage2Handling = data.BoughtP47Stage2Handling;
                BoughtP47Stage3Handling = data.BoughtP47Stage3Handling;
                BoughtP47Stage4Handling = data.BoughtP47Stage4Handling;
                BoughtP47Stage5Handling = data.BoughtP47Stage5Handling;

                BoughtP47Stage1BoostPower = data.BoughtP47Stage1BoostPower;
                BoughtP47Stage2BoostPower = data.BoughtP47Stage2BoostPower;
                BoughtP47Stage3BoostPower = data.BoughtP47Stage3BoostPower;
                BoughtP47Stage4BoostPower = data.BoughtP47Stage4BoostPower;
                BoughtP47Stage5BoostPower = data.BoughtP47Stage5BoostPower;

                BoughtP47Stage1Acceleration = data.BoughtP47Stage1Acceleration;
                BoughtP47Stage2Acceleration = data.BoughtP47Stage2Acceleration;
                BoughtP47Stage3Acceleration = data.BoughtP47Stage3Acceleration;
                BoughtP47Stage4Acceleration = data.BoughtP47Stage4Acceleration;
                BoughtP47Stage5Acceleration = data.BoughtP47Stage5Acceleration;

                BoughtF16Stage1Speed = data.BoughtF16Stage1Speed;
                BoughtF16Stage2Speed = data.BoughtF16Stage2Speed;
                BoughtF16Stage3Speed = data.BoughtF16Stage3Speed;
                BoughtF16Stage4Speed = data.BoughtF16Stage4Speed;
                BoughtF16Stage5Speed = data.BoughtF16Stage5Speed;

                BoughtF16Stage1Handling = data.BoughtF16Stage1Handling;
                BoughtF16Stage2Handling = data.BoughtF16Stage2Handling;
                BoughtF16Stage3Handling = data.BoughtF16Stage3Handling;
                BoughtF16Stage4Handling = data.BoughtF16Stage4Handling;
                BoughtF16Stage5Handling = data.BoughtF16Stage5Handling;

                BoughtF16Stage1BoostPower = data.BoughtF16Stage1BoostPower;
                BoughtF16Stage2BoostPower = data.BoughtF16Stage2BoostPower;
                BoughtF16Stage3BoostPower = data.BoughtF16Stage3BoostPower;
                BoughtF16Stage4BoostPower = data.BoughtF16Stage4BoostPower;
                BoughtF16Stage5BoostPower = data.BoughtF16Stage5BoostPower;

                BoughtF16Stage1Acceleration = data.BoughtF16Stage1Acceleration;
                BoughtF16Stage2Acceleration = data.BoughtF16Stage2Acceleration;
                BoughtF16Stage3Acceleration = data.BoughtF16Stage3Acceleration;
                BoughtF16Stage4Acceleration = data.BoughtF16Stage4Acceleration;
                BoughtF16Stage5Acceleration = data.BoughtF16Stage5Acceleration;

                // The JET block closes the list. It is the last of the four planes in every list
                // in this component.
                BoughtJETStage1Speed = data.BoughtJETStage1Speed;
                BoughtJETStage2Speed = data.BoughtJETStage2Speed;
                BoughtJETStage3Speed = data.BoughtJETStage3Speed;
                BoughtJETStage4Speed = data.BoughtJETStage4Speed;
                BoughtJETStage5Speed = data.BoughtJETStage5Speed;

                BoughtJETStage1Handling = data.BoughtJETStage1Handling;
                BoughtJETStage2Handling = data.BoughtJETStage2Handling;
                BoughtJETStage3Handling = data.BoughtJETStage3Handling;
                BoughtJETStage4Handling = data.BoughtJETStage4Handling;
                BoughtJETStage5Handling = data.BoughtJETStage5Handling;

                BoughtJETStage1BoostPower = data.BoughtJETStage1BoostPower;
                BoughtJETStage2BoostPower = data.BoughtJETStage2BoostPower;
                BoughtJETStage3BoostPower = data.BoughtJETStage3BoostPower;
                BoughtJETStage4BoostPower = data.BoughtJETStage4BoostPower;
                BoughtJETStage5BoostPower = data.BoughtJETStage5BoostPower;

                BoughtJETStage1Acceleration = data.BoughtJETStage1Acceleration;
                BoughtJETStage2Acceleration = data.BoughtJETStage2Acceleration;
                BoughtJETStage3Acceleration = data.BoughtJETStage3Acceleration;
                BoughtJETStage4Acceleration = data.BoughtJETStage4Acceleration;
                BoughtJETStage5Acceleration = data.BoughtJETStage5Acceleration;
            }
        }
        else if (!File.Exists(path))
        {
            // Fresh-start state: plane 0 with its base stats, every flag false and every counter
            // zero except Total. Each field is set explicitly, so calling Load again after the
            // file has been removed resets values changed since the last read. This branch creates
            // no file, so every launch without one repeats these values.
            chosenPlaneJson = 0;
            LoadedName = "SPP";
            LoadedSpeed = 100f;
            LoadedHandling = 15;
            LoadedBoostPower = 10;
            LoadedAcceleration = 10;
            // The fresh-start AP values step up by 40 from plane to plane: 135, 175, 215, 255.
            // With chosenPlaneJson at 0, the last line of Load sets currentAP to the first of
            // them, 135.
            SPPAP = 135f;
            P47AP = 175f;
            F16AP = 215f;
            JETAP = 255f;

            // All 24 objective flags, the 6 star flags and the 20 level unlock flags below start
            // false.
            isCh1L1ObjectiveDone = false;
            isCh1L2ObjectiveDone = false;
            isCh1L3ObjectiveDone = false;
            isCh1L4ObjectiveDone = false;
            isCh1L5ObjectiveDone = false;
            isCh1L6ObjectiveDone = false;

            isCh2L1ObjectiveDone = false;
            isCh2L2ObjectiveDone = false;
            isCh2L3ObjectiveDone = false;
            isCh2L4ObjectiveDone = false;
            isCh2L5ObjectiveDone = false;
            isCh2L6ObjectiveDone = false;

            isCh3L1ObjectiveDone = false;
            isCh3L2ObjectiveDone = false;
            isCh3L3ObjectiveDone = false;
            isCh3L4ObjectiveDone = false;
            isCh3L5ObjectiveDone = false;
            isCh3L6ObjectiveDone = false;

            isCh4L1ObjectiveDone = false;
            isCh4L2ObjectiveDone = false;
            isCh4L3ObjectiveDone = false;
            isCh4L4ObjectiveDone = false;
            isCh4L5ObjectiveDone = false;
            isCh4L6ObjectiveDone = false;

            Ch1L1Star = false;
            Ch1L2Star = false;
            Ch1L3Star = false;
            Ch1L4Star = false;
            Ch1L5Star = false;
            Ch1L6Star = false;

            UnlockedCh1L2 = false;
            UnlockedCh1L3 = false;
            UnlockedCh1L4 = false;
            UnlockedCh1L5 = false;
            UnlockedCh1L6 = false;

            UnlockedCh2L2 = false;
            UnlockedCh2L3 = false;
            UnlockedCh2L4 = false;
            UnlockedCh2L5 = false;
            UnlockedCh2L6 = false;

            UnlockedCh3L2 = false;
            UnlockedCh3L3 = false;
            UnlockedCh3L4 = false;
            UnlockedCh3L5 = false;
            UnlockedCh3L6 = false;

            UnlockedCh4L2 = false;
            UnlockedCh4L3 = false;
            UnlockedCh4L4 = false;
            UnlockedCh4L5 = false;
            UnlockedCh4L6 = false;

            // All four chapter counts start at zero, and TotalStars below does as well.
            Chapter1Stars = 0;
            Chapter2Stars = 0;
            Chapter3Stars = 0;
            Chapter4Stars = 0;

            // Total starts at 500 while TotalGold starts at 0. They are independent fields, and
            // neither is derived from the other.
            Total = 500f;
            TotalStars = 0;
            TotalGold = 0;
            // No plane beyond SPP is unlocked at the start.
            UnlockedP47 = false;
            UnlockedF16 = false;
            UnlockedJET = false;

            // All 80 purchase flags start false, so no stage of any stat on any plane is marked
            // bought.
            BoughtSPPStage1Speed = false;
            BoughtSPPStage2Speed = false;
            BoughtSPPStage3Speed = false;
            BoughtSPPStage4Speed = false;
            BoughtSPPStage5Speed = false;

            BoughtSPPStage1Handling = false;
            BoughtSPPStage2Handling = false;
            BoughtSPPStage3Handling = false;
            BoughtSPPStage4Handling = false;
            BoughtSPPStage5Handling = false;

            BoughtSPPStage1BoostPower = false;
            BoughtSPPStage2BoostPower = false;
            BoughtSPPStage3BoostPower = false;
            BoughtSPPStage4BoostPower = false;
            BoughtSPPStage5BoostPower = false;

            BoughtSPPStage1Acceleration = false;
            BoughtSPPStage2Acceleration = false;
            BoughtSPPStage3Acceleration = false;
            BoughtSPPStage4Acceleration = false;
            BoughtSPPStage5Acceleration = false;

            BoughtP47Stage1Speed = false;
            BoughtP47Stage2Speed = false;
            BoughtP47Stage3Speed = false;
            BoughtP47Stage4Speed = false;
            BoughtP47Stage5Speed = false;

            BoughtP47Stage1Handling = false;
            BoughtP47Stage2Handling = false;
            BoughtP47Stage3Handling = false;
            BoughtP47Stage4Handling = false;
            BoughtP47Stage5Handling = false;

            BoughtP47Stage1BoostPower = false;
            BoughtP47Stage2BoostPower = false;
            BoughtP47Stage3BoostPower = false;
            BoughtP47Stage4BoostPower = false;
            BoughtP47Stage5BoostPower = false;

            BoughtP47Stage1Acceleration = false;
            BoughtP47Stage2Acceleration = false;
            BoughtP47Stage3Acceleration = false;
            BoughtP47Stage4Acceleration = false;
            BoughtP47Stage5Acceleration = false;

            BoughtF16Stage1Speed = false;
            BoughtF16Stage2Speed = false;
            BoughtF16Stage3Speed = false;
            BoughtF16Stage4Speed = false;
            BoughtF16Stage5Speed = false;

            BoughtF16Stage1Handling = false;
            BoughtF16Stage2Handling = false;
            BoughtF16Stage3Handling = false;
            BoughtF16Stage4Handling = false;
            BoughtF16Stage5Handling = false;

            BoughtF16Stage1BoostPower = false;
            BoughtF16Stage2BoostPower = false;
            BoughtF16Stage3BoostPower = false;
            BoughtF16Stage4BoostPower = false;
            BoughtF16Stage5BoostPower = false;

            BoughtF16Stage1Acceleration = false;
            BoughtF16Stage2Acceleration = false;
            BoughtF16Stage3Acceleration = false;
            BoughtF16Stage4Acceleration = false;
            BoughtF16Stage5Acceleration = false;

            // The JET flags finish the fresh-start reset. After this block, every saved field has
            // a value, whichever branch ran.
            BoughtJETStage1Speed = false;
            BoughtJETStage2Speed = false;
            BoughtJETStage3Speed = false;
            BoughtJETStage4Speed = false;
            BoughtJETStage5Speed = false;

            BoughtJETStage1Handling = false;
            BoughtJETStage2Handling = false;
            BoughtJETStage3Handling = false;
            BoughtJETStage4Handling = false;
            BoughtJETStage5Handling = false;

            BoughtJETStage1BoostPower = false;
            BoughtJETStage2BoostPower = false;
            BoughtJETStage3BoostPower = false;
            BoughtJETStage4BoostPower = false;
            BoughtJETStage5BoostPower = false;

            BoughtJETStage1Acceleration = false;
            BoughtJETStage2Acceleration = false;
            BoughtJETStage3Acceleration = false;
            BoughtJETStage4Acceleration = false;
            BoughtJETStage5Acceleration = false;
        }
        // This line runs after either branch, so currentAP matches the chosen plane's AP as Load
        // just set it. The chain checks 1, 2 and 3 in turn and falls back to SPPAP. For example,
        // id 2 with F16AP at 215 gives 215, while id 0, 4 or -1 all give SPPAP. A new plane id
        // would need its own case here, or it too would get SPPAP.
        currentAP = chosenPlaneJson == 1 ? P47AP : chosenPlaneJson == 2 ? F16AP : chosenPlaneJson == 3 ? JETAP : SPPAP;
    }
}
