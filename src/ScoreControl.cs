/*
 * Holds one player's progress record and a scene component that mirrors it, for chapters of six
 * levels and four aircraft-style prefixes (SPP, P47, F16, JET). Character is a plain serializable
 * container whose constructor copies every argument into the field of the same name. ScoreControl
 * reads flags, star counts and totals once in Start from a LoadJson reference, so LoadJson must
 * already hold its values by then. In the "PlaneSelection" scene it takes Total and TotalGold from
 * saveJson.player instead, and Update rewrites two Text labels from saveJson.player on every
 * frame. In other scenes it touches neither saveJson nor any of the Text fields.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Unity serializes the public fields of a class marked this way by field name, so renaming a field
/// changes the name it is stored and shown under.
/// </summary>
[System.Serializable]
public class Character
{
    /// <summary>
    /// id and name are copied as given and nothing here checks them; a null name is stored as null.
    /// </summary>
    public int id;
    public string name;
    /// <summary>
    /// The float field receives the constructor's int speed argument through implicit widening, so
    /// a value such as 3 becomes 3.0f.
    /// </summary>
    public float speed;
    public int Handling;
    public int BoostPower;
    public int Acceleration;

    /// <summary>
    /// One float per prefix, stored alongside the matching Unlocked and Bought flags below; the
    /// constructor stores them unchanged, without rounding or range checks.
    /// </summary>
    public float SPPAP;
    public float P47AP;
    public float F16AP;
    public float JETAP;

    /// <summary>
    /// There is no UnlockedSPP flag; only the P47, F16 and JET prefixes have an unlock switch in
    /// this record.
    /// </summary>
    public bool UnlockedP47;
    public bool UnlockedF16;
    public bool UnlockedJET;

    /// <summary>
    /// Per-level star flags exist only for chapter 1; chapters 2 to 4 carry only objective and
    /// unlock flags plus a ChapterNStars count.
    /// </summary>
    public bool Ch1L1Star;
    public bool Ch1L2Star;
    public bool Ch1L3Star;
    public bool Ch1L4Star;
    public bool Ch1L5Star;
    public bool Ch1L6Star;

    /// <summary>
    /// Objective flags cover all six levels of each chapter, including L1, unlike the Unlocked
    /// flags that start at L2.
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
    /// Unlock flags begin at L2 in every chapter; no L1 field exists, so nothing here can mark a
    /// chapter's first level as locked.
    /// </summary>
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

    /// <summary>
    /// Purchase flags form a grid: five stages of Speed, Handling, BoostPower and Acceleration for
    /// each of SPP, P47, F16 and JET. Each stage is a separate bool, so nothing here stops Stage3
    /// being true while Stage2 is false.
    /// </summary>
    public bool BoughtSPPStage1Speed;
    public bool BoughtSPPStage2Speed;
    public bool BoughtSPPStage3Speed;
    public bool BoughtSPPStage4Speed;
    public bool BoughtSPPStage5Speed;

    public bool BoughtP47Stage1Speed;
    public bool BoughtP47Stage2Speed;
    public bool BoughtP47Stage3Speed;
    public bool BoughtP47Stage4Speed;
    public bool BoughtP47Stage5Speed;

    public bool BoughtF16Stage1Speed;
    public bool BoughtF16Stage2Speed;
    public bool BoughtF16Stage3Speed;
    public bool BoughtF16Stage4Speed;
    public bool BoughtF16Stage5Speed;

    public bool BoughtJETStage1Speed;
    public bool BoughtJETStage2Speed;
    public bool BoughtJETStage3Speed;
    public bool BoughtJETStage4Speed;
    public bool BoughtJETStage5Speed;

    public bool BoughtSPPStage1Handling;
    public bool BoughtSPPStage2Handling;
    public bool BoughtSPPStage3Handling;
    public bool BoughtSPPStage4Handling;
    public bool BoughtSPPStage5Handling;

    public bool BoughtP47Stage1Handling;
    public bool BoughtP47Stage2Handling;
    public bool BoughtP47Stage3Handling;
    public bool BoughtP47Stage4Handling;
    public bool BoughtP47Stage5Handling;

    public bool BoughtF16Stage1Handling;
    public bool BoughtF16Stage2Handling;
    public bool BoughtF16Stage3Handling;
    public bool BoughtF16Stage4Handling;
    public bool BoughtF16Stage5Handling;

    public bool BoughtJETStage1Handling;
    public bool BoughtJETStage2Handling;
    public bool BoughtJETStage3Handling;
    public bool BoughtJETStage4Handling;
    public bool BoughtJETStage5Handling;

    public bool BoughtSPPStage1BoostPower;
    public bool BoughtSPPStage2BoostPower;
    public bool BoughtSPPStage3BoostPower;
    public bool BoughtSPPStage4BoostPower;
    public bool BoughtSPPStage5BoostPower;

    public bool BoughtP47Stage1BoostPower;
    public bool BoughtP47Stage2BoostPower;
    public bool BoughtP47Stage3BoostPower;
    public bool BoughtP47Stage4BoostPower;
    public bool BoughtP47Stage5BoostPower;

    public bool BoughtF16Stage1BoostPower;
    public bool BoughtF16Stage2BoostPower;
    public bool BoughtF16Stage3BoostPower;
    public bool BoughtF16Stage4BoostPower;
    public bool BoughtF16Stage5BoostPower;

    public bool BoughtJETStage1BoostPower;
    public bool BoughtJETStage2BoostPower;
    public bool BoughtJETStage3BoostPower;
    public bool BoughtJETStage4BoostPower;
    public bool BoughtJETStage5BoostPower;

    public bool BoughtSPPStage1Acceleration;
    public bool BoughtSPPStage2Acceleration;
    public bool BoughtSPPStage3Acceleration;
    public bool BoughtSPPStage4Acceleration;
    public bool BoughtSPPStage5Acceleration;

    public bool BoughtP47Stage1Acceleration;
    public bool BoughtP47Stage2Acceleration;
    public bool BoughtP47Stage3Acceleration;
    public bool BoughtP47Stage4Acceleration;
    public bool BoughtP47Stage5Acceleration;

    public bool BoughtF16Stage1Acceleration;
    public bool BoughtF16Stage2Acceleration;
    public bool BoughtF16Stage3Acceleration;
    public bool BoughtF16Stage4Acceleration;
    public bool BoughtF16Stage5Acceleration;

    public bool BoughtJETStage1Acceleration;
    public bool BoughtJETStage2Acceleration;
    public bool BoughtJETStage3Acceleration;
    public bool BoughtJETStage4Acceleration;
    public bool BoughtJETStage5Acceleration;

    /// <summary>
    /// Total is a float while TotalGold and the star counts are ints; ScoreControl later shows
    /// Total with float ToString, so 12.5 is displayed with its fraction.
    /// </summary>
    public float Total;
    public int Chapter1Stars;
    public int Chapter2Stars;
    public int Chapter3Stars;
    public int Chapter4Stars;
    /// <summary>
    /// TotalStars is stored as given and not computed from the four chapter counts, so it can
    /// disagree with their sum if the caller passes a different number.
    /// </summary>
    public int TotalStars;
    public int TotalGold;
    
    /// <summary>
    /// All arguments are positional and most are bool, so swapping two of them in a call still
    /// compiles and silently stores each value in the wrong field. Any call must list them in
    /// exactly this parameter order, and a new field needs a parameter, an assignment and an
    /// updated call.
    /// </summary>
    public Character(int id, string name, int speed, int Handling, int BoostPower, int Acceleration, float SPPAP, float P47AP, float F16AP, float JETAP, bool UnlockedP47, bool UnlockedF16, bool UnlockedJET, bool Ch1L1Star, bool Ch1L2Star, bool Ch1L3Star, bool Ch1L4Star, bool Ch1L5Star, bool Ch1L6Star, bool isCh1L1ObjectiveDone, bool isCh1L2ObjectiveDone, bool isCh1L3ObjectiveDone, bool isCh1L4ObjectiveDone, bool isCh1L5ObjectiveDone, bool isCh1L6ObjectiveDone, bool isCh2L1ObjectiveDone, bool isCh2L2ObjectiveDone, bool isCh2L3ObjectiveDone, bool isCh2L4ObjectiveDone, bool isCh2L5ObjectiveDone, bool isCh2L6ObjectiveDone, bool isCh3L1ObjectiveDone, bool isCh3L2ObjectiveDone, bool isCh3L3ObjectiveDone, bool isCh3L4ObjectiveDone, bool isCh3L5ObjectiveDone, bool isCh3L6ObjectiveDone, bool isCh4L1ObjectiveDone, bool isCh4L2ObjectiveDone, bool isCh4L3ObjectiveDone, bool isCh4L4ObjectiveDone, bool isCh4L5ObjectiveDone, bool isCh4L6ObjectiveDone, bool UnlockedCh1L2, bool UnlockedCh1L3, bool UnlockedCh1L4, bool UnlockedCh1L5, bool UnlockedCh1L6, bool UnlockedCh2L2, bool UnlockedCh2L3, bool UnlockedCh2L4, bool UnlockedCh2L5, bool UnlockedCh2L6, bool UnlockedCh3L2, bool UnlockedCh3L3, bool UnlockedCh3L4, bool UnlockedCh3L5, bool UnlockedCh3L6, bool UnlockedCh4L2, bool UnlockedCh4L3, bool UnlockedCh4L4, bool UnlockedCh4L5, bool UnlockedCh4L6, bool BoughtSPPStage1Speed, bool BoughtSPPStage2Speed, bool BoughtSPPStage3Speed, bool BoughtSPPStage4Speed, bool BoughtSPPStage5Speed, bool BoughtP47Stage1Speed, bool BoughtP47Stage2Speed, bool BoughtP47Stage3Speed, bool BoughtP47Stage4Speed, bool BoughtP47Stage5Speed, bool BoughtF16Stage1Speed, bool BoughtF16Stage2Speed, bool BoughtF16Stage3Speed, bool BoughtF16Stage4Speed, bool BoughtF16Stage5Speed, bool BoughtJETStage1Speed, bool BoughtJETStage2Speed, bool BoughtJETStage3Speed, bool BoughtJETStage4Speed, bool BoughtJETStage5Speed, bool BoughtSPPStage1Handling, bool BoughtSPPStage2Handling, bool BoughtSPPStage3Handling, bool BoughtSPPStage4Handling, bool BoughtSPPStage5Handling, bool BoughtP47Stage1Handling, bool BoughtP47Stage2Handling, bool BoughtP47Stage3Handling, bool BoughtP47Stage4Handling, bool BoughtP47Stage5Handling, bool BoughtF16Stage1Handling, bool BoughtF16Stage2Handling, bool BoughtF16Stage3Handling, bool BoughtF16Stage4Handling, bool BoughtF16Stage5Handling, bool BoughtJETStage1Handling, bool BoughtJETStage2Handling, bool BoughtJETStage3Handling, bool BoughtJETStage4Handling, bool BoughtJETStage5Handling, bool BoughtSPPStage1BoostPower, bool BoughtSPPStage2BoostPower, bool BoughtSPPStage3BoostPower, bool BoughtSPPStage4BoostPower, bool BoughtSPPStage5BoostPower, bool BoughtP47Stage1BoostPower, bool BoughtP47Stage2BoostPower, bool BoughtP47Stage3BoostPower, bool BoughtP47Stage4BoostPower, bool BoughtP47Stage5BoostPower, bool BoughtF16Stage1BoostPower, bool BoughtF16Stage2BoostPower, bool BoughtF16Stage3BoostPower, bool BoughtF16Stage4BoostPower, bool BoughtF16Stage5BoostPower, bool BoughtJETStage1BoostPower, bool BoughtJETStage2BoostPower, bool BoughtJETStage3BoostPower, bool BoughtJETStage4BoostPower, bool BoughtJETStage5BoostPower, bool BoughtSPPStage1Acceleration, bool BoughtSPPStage2Acceleration, bool BoughtSPPStage3Acceleration, bool BoughtSPPStage4Acceleration, bool BoughtSPPStage5Acceleration, bool BoughtP47Stage1Acceleration, bool BoughtP47Stage2Acceleration, bool BoughtP47Stage3Acceleration, bool BoughtP47Stage4Acceleration, bool BoughtP47Stage5Acceleration, bool BoughtF16Stage1Acceleration, bool BoughtF16Stage2Acceleration, bool BoughtF16Stage3Acceleration, bool BoughtF16Stage4Acceleration, bool BoughtF16Stage5Acceleration, bool BoughtJETStage1Acceleration, bool BoughtJETStage2Acceleration, bool BoughtJETStage3Acceleration, bool BoughtJETStage4Acceleration, bool BoughtJETStage5Acceleration, float Total, int Chapter1Stars, int Chapter2Stars, int Chapter3Stars, int Chapter4Stars, int TotalStars, int TotalGold)
    {
        this.id = id;
        this.name = name;
        // int to float conversion happens here; passing a speed with a fractional part is
        // impossible through this constructor.
        this.speed = speed;
        this.Handling = Handling;
        this.BoostPower = BoostPower;
        this.Acceleration = Acceleration;

        this.SPPAP = SPPAP;
        this.P47AP = P47AP;
        this.F16AP = F16AP;
        this.JETAP = JETAP;

        // The assignment order differs from the parameter order, but each line writes a distinct
        // field from its own argument, so reordering these lines changes nothing.
        this.Ch1L1Star = Ch1L1Star;
        this.Ch1L2Star = Ch1L2Star;
        this.Ch1L3Star = Ch1L3Star;
        this.Ch1L4Star = Ch1L4Star;
        this.Ch1L5Star = Ch1L5Star;
        this.Ch1L6Star = Ch1L6Star;

        this.isCh1L1ObjectiveDone = isCh1L1ObjectiveDone;
        this.isCh1L2ObjectiveDone = isCh1L2ObjectiveDone;
        this.isCh1L3ObjectiveDone = isCh1L3ObjectiveDone;
        this.isCh1L4ObjectiveDone = isCh1L4ObjectiveDone;
        this.isCh1L5ObjectiveDone = isCh1L5ObjectiveDone;
        this.isCh1L6ObjectiveDone = isCh1L6ObjectiveDone;

        this.isCh2L1ObjectiveDone = isCh2L1ObjectiveDone;
        this.isCh2L2ObjectiveDone = isCh2L2ObjectiveDone;
        this.isCh2L3ObjectiveDone = isCh2L3ObjectiveDone;
        this.isCh2L4ObjectiveDone = isCh2L4ObjectiveDone;
        this.isCh2L5ObjectiveDone = isCh2L5ObjectiveDone;
        this.isCh2L6ObjectiveDone = isCh2L6ObjectiveDone;

        this.isCh3L1ObjectiveDone = isCh3L1ObjectiveDone;
        this.isCh3L2ObjectiveDone = isCh3L2ObjectiveDone;
        this.isCh3L3ObjectiveDone = isCh3L3ObjectiveDone;
        this.isCh3L4ObjectiveDone = isCh3L4ObjectiveDone;
        this.isCh3L5ObjectiveDone = isCh3L5ObjectiveDone;
        this.isCh3L6ObjectiveDone = isCh3L6ObjectiveDone;

        this.isCh4L1ObjectiveDone = isCh4L1ObjectiveDone;
        this.isCh4L2ObjectiveDone = isCh4L2ObjectiveDone;
        this.isCh4L3ObjectiveDone = isCh4L3ObjectiveDone;
        this.isCh4L4ObjectiveDone = isCh4L4ObjectiveDone;
        this.isCh4L5ObjectiveDone = isCh4L5ObjectiveDone;
        this.isCh4L6ObjectiveDone = isCh4L6ObjectiveDone;

        this.UnlockedCh1L2 = UnlockedCh1L2;
        this.UnlockedCh1L3 = UnlockedCh1L3;
        this.UnlockedCh1L4 = UnlockedCh1L4;
        this.UnlockedCh1L5 = UnlockedCh1L5;
        this.UnlockedCh1L6 = UnlockedCh1L6;

        this.UnlockedCh2L2 = UnlockedCh2L2;
        this.UnlockedCh2L3 = UnlockedCh2L3;
        this.UnlockedCh2L4 = UnlockedCh2L4;
        this.UnlockedCh2L5 = UnlockedCh2L5;
        this.UnlockedCh2L6 = UnlockedCh2L6;

        this.UnlockedCh3L2 = UnlockedCh3L2;
        this.UnlockedCh3L3 = UnlockedCh3L3;
        this.UnlockedCh3L4 = UnlockedCh3L4;
        this.UnlockedCh3L5 = UnlockedCh3L5;
        this.UnlockedCh3L6 = UnlockedCh3L6;

        this.UnlockedCh4L2 = UnlockedCh4L2;
        this.UnlockedCh4L3 = UnlockedCh4L3;
        this.UnlockedCh4L4 = UnlockedCh4L4;
        this.UnlockedCh4L5 = UnlockedCh4L5;
        this.UnlockedCh4L6 = UnlockedCh4L6;

        // Chapter star counts are copied as given; no check ties them to the star flags or to the
        // six-level limit.
        this.Chapter1Stars = Chapter1Stars;
        this.Chapter2Stars = Chapter2Stars;
        this.Chapter3Stars = Chapter3Stars;
        this.Chapter4Stars = Chapter4Stars;

        this.UnlockedP47 = UnlockedP47;
        this.UnlockedF16 = UnlockedF16;
        this.UnlockedJET = UnlockedJET;

        this.BoughtSPPStage1Speed = BoughtSPPStage1Speed;
        this.BoughtSPPStage2Speed = BoughtSPPStage2Speed;
        this.BoughtSPPStage3Speed = BoughtSPPStage3Speed;
        this.BoughtSPPStage4Speed = BoughtSPPStage4Speed;
        this.BoughtSPPStage5Speed = BoughtSPPStage5Speed;

        this.BoughtP47Stage1Speed = BoughtP47Stage1Speed;
        this.BoughtP47Stage2Speed = BoughtP47Stage2Speed;
        this.BoughtP47Stage3Speed = BoughtP47Stage3Speed;
        this.BoughtP47Stage4Speed = BoughtP47Stage4Speed;
        this.BoughtP47Stage5Speed = BoughtP47Stage5Speed;

        this.BoughtF16Stage1Speed = BoughtF16Stage1Speed;
        this.BoughtF16Stage2Speed = BoughtF16Stage2Speed;
        this.BoughtF16Stage3Speed = BoughtF16Stage3Speed;
        this.BoughtF16Stage4Speed = BoughtF16Stage4Speed;
        this.BoughtF16Stage5Speed = BoughtF16Stage5Speed;

        this.BoughtJETStage1Speed = BoughtJETStage1Speed;
        this.BoughtJETStage2Speed = BoughtJETStage2Speed;
        this.BoughtJETStage3Speed = BoughtJETStage3Speed;
        this.BoughtJETStage4Speed = BoughtJETStage4Speed;
        this.BoughtJETStage5Speed = BoughtJETStage5Speed;

        this.BoughtSPPStage1Handling = BoughtSPPStage1Handling;
        this.BoughtSPPStage2Handling = BoughtSPPStage2Handling;
        this.BoughtSPPStage3Handling = BoughtSPPStage3Handling;
        this.BoughtSPPStage4Handling = BoughtSPPStage4Handling;
        this.BoughtSPPStage5Handling = BoughtSPPStage5Handling;

        this.BoughtP47Stage1Handling = BoughtP47Stage1Handling;
        this.BoughtP47Stage2Handling = BoughtP47Stage2Handling;
        this.BoughtP47Stage3Handling = BoughtP47Stage3Handling;
        this.BoughtP47Stage4Handling = BoughtP47Stage4Handling;
        this.BoughtP47Stage5Handling = BoughtP47Stage5Handling;

        this.BoughtF16Stage1Handling = BoughtF16Stage1Handling;
        this.BoughtF16Stage2Handling = BoughtF16Stage2Handling;
        this.BoughtF16Stage3Handling = BoughtF16Stage3Handling;
        this.BoughtF16Stage4Handling = BoughtF16Stage4Handling;
        this.BoughtF16Stage5Handling = BoughtF16Stage5Handling;

        this.BoughtJETStage1Handling = BoughtJETStage1Handling;
        this.BoughtJETStage2Handling = BoughtJETStage2Handling;
        this.BoughtJETStage3Handling = BoughtJETStage3Handling;
        this.BoughtJETStage4Handling = BoughtJETStage4Handling;
        this.BoughtJETStage5Handling = BoughtJETStage5Handling;

        this.BoughtSPPStage1BoostPower = BoughtSPPStage1BoostPower;
        this.BoughtSPPStage2BoostPower = BoughtSPPStage2BoostPower;
        this.BoughtSPPStage3BoostPower = BoughtSPPStage3BoostPower;
        this.BoughtSPPStage4BoostPower = BoughtSPPStage4BoostPower;
        this.BoughtSPPStage5BoostPower = BoughtSPPStage5BoostPower;

        this.BoughtP47Stage1BoostPower = BoughtP47Stage1BoostPower;
        this.BoughtP47Stage2BoostPower = BoughtP47Stage2BoostPower;
        this.BoughtP47Stage3BoostPower = BoughtP47Stage3BoostPower;
        this.BoughtP47Stage4BoostPower = BoughtP47Stage4BoostPower;
        this.BoughtP47Stage5BoostPower = BoughtP47Stage5BoostPower;

        this.BoughtF16Stage1BoostPower = BoughtF16Stage1BoostPower;
        this.BoughtF16Stage2BoostPower = BoughtF16Stage2BoostPower;
        this.BoughtF16Stage3BoostPower = BoughtF16Stage3BoostPower;
        this.BoughtF16Stage4BoostPower = BoughtF16Stage4BoostPower;
        this.BoughtF16Stage5BoostPower = BoughtF16Stage5BoostPower;

        this.BoughtJETStage1BoostPower = BoughtJETStage1BoostPower;
        this.BoughtJETStage2BoostPower = BoughtJETStage2BoostPower;
        this.BoughtJETStage3BoostPower = BoughtJETStage3BoostPower;
        this.BoughtJETStage4BoostPower = BoughtJETStage4BoostPower;
        this.BoughtJETStage5BoostPower = BoughtJETStage5BoostPower;

        this.BoughtSPPStage1Acceleration = BoughtSPPStage1Acceleration;
        this.BoughtSPPStage2Acceleration = BoughtSPPStage2Acceleration;
        this.BoughtSPPStage3Acceleration = BoughtSPPStage3Acceleration;
        this.BoughtSPPStage4Acceleration = BoughtSPPStage4Acceleration;
        this.BoughtSPPStage5Acceleration = BoughtSPPStage5Acceleration;

        this.BoughtP47Stage1Acceleration = BoughtP47Stage1Acceleration;
        this.BoughtP47Stage2Acceleration = BoughtP47Stage2Acceleration;
        this.BoughtP47Stage3Acceleration = BoughtP47Stage3Acceleration;
        this.BoughtP47Stage4Acceleration = BoughtP47Stage4Acceleration;
        this.BoughtP47Stage5Acceleration = BoughtP47Stage5Acceleration;

        this.BoughtF16Stage1Acceleration = BoughtF16Stage1Acceleration;
        this.BoughtF16Stage2Acceleration = BoughtF16Stage2Acceleration;
        this.BoughtF16Stage3Acceleration = BoughtF16Stage3Acceleration;
        this.BoughtF16Stage4Acceleration = BoughtF16Stage4Acceleration;
        this.BoughtF16Stage5Acceleration = BoughtF16Stage5Acceleration;

        this.BoughtJETStage1Acceleration = BoughtJETStage1Acceleration;
        this.BoughtJETStage2Acceleration = BoughtJETStage2Acceleration;
        this.BoughtJETStage3Acceleration = BoughtJETStage3Acceleration;
        this.BoughtJETStage4Acceleration = BoughtJETStage4Acceleration;
        this.BoughtJETStage5Acceleration = BoughtJETStage5Acceleration;

        // The three totals are copied last, and like every other field they overwrite whatever
        // default the field had.
        this.Total = Total; this.TotalStars = TotalStars; this.TotalGold = TotalGold;
    }

    
}



/// <summary>
/// Scene component that copies saved progress from loadJson into its own public fields when it
/// starts, and in the "PlaneSelection" scene shows totals taken from saveJson.player.
/// </summary>
public class ScoreControl : MonoBehaviour
{
    /// <summary>
    /// Read in Start in every scene; if it is not assigned, Start throws a NullReferenceException
    /// before any field is filled.
    /// </summary>
    public LoadJson loadJson;
    /// <summary>
    /// Only read inside "PlaneSelection" branches, so in other scenes it may stay unassigned
    /// without error.
    /// </summary>
    public SaveJson saveJson;

    /// <summary>
    /// Written each frame by Update, but only while "PlaneSelection" is the active scene; other
    /// scenes may leave both labels empty.
    /// </summary>
    public Text TotalText;
    public Text TotalGoldText;

    /// <summary>
    /// Filled once in Start as "count/6", only in "PlaneSelection"; the 6 matches the six levels L1
    /// to L6 each chapter has in these flags.
    /// </summary>
    public Text selectPanelChapter1StarsText;
    public Text selectPanelChapter2StarsText;
    public Text selectPanelChapter3StarsText;
    public Text selectPanelChapter4StarsText;

    // Ставим галочку true или false если уже '√' получал за уровень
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
    /// As in Character, per-level star flags exist for chapter 1 only.
    /// </summary>
    public bool Ch1L1Star;
    public bool Ch1L2Star;
    public bool Ch1L3Star;
    public bool Ch1L4Star;
    public bool Ch1L5Star;
    public bool Ch1L6Star;

    /// <summary>
    /// Copied from loadJson in Start; changing them here at run time does not write anything back
    /// to loadJson or saveJson.
    /// </summary>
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

    public float Score;
    public int positionRewardInt, starRewardInt;
    /// <summary>
    /// Chapter counts are read from loadJson in Start; TotalStars is never assigned in the shown
    /// code and keeps its Inspector or default value.
    /// </summary>
    public int Chapter1Stars, Chapter2Stars, Chapter3Stars, Chapter4Stars, TotalStars;

    public Text aircraftPoints;

    /// <summary>
    /// Set in Start from saveJson.player in "PlaneSelection" and from loadJson elsewhere; Update
    /// does not read it, so later changes to this field are not displayed.
    /// </summary>
    public float Total;
    public int TotalGold;

    // Start is called before the first frame update
    void Start()
    {
        // Values are copied once at startup; if loadJson fills its own fields later, for example
        // in its own Start running after this one, these copies keep the earlier values.
        UnlockedCh1L2 = loadJson.UnlockedCh1L2;
        UnlockedCh1L3 = loadJson.UnlockedCh1L3;
        UnlockedCh1L4 = loadJson.UnlockedCh1L4;
        UnlockedCh1L5 = loadJson.UnlockedCh1L5;
        UnlockedCh1L6 = loadJson.UnlockedCh1L6;

        UnlockedCh2L2 = loadJson.UnlockedCh2L2;
        UnlockedCh2L3 = loadJson.UnlockedCh2L3;
        UnlockedCh2L4 = loadJson.UnlockedCh2L4;
        UnlockedCh2L5 = loadJson.UnlockedCh2L5;
        UnlockedCh2L6 = loadJson.UnlockedCh2L6;

        UnlockedCh3L2 = loadJson.UnlockedCh3L2;
        UnlockedCh3L3 = loadJson.UnlockedCh3L3;
        UnlockedCh3L4 = loadJson.UnlockedCh3L4;
        UnlockedCh3L5 = loadJson.UnlockedCh3L5;
        UnlockedCh3L6 = loadJson.UnlockedCh3L6;

        UnlockedCh4L2 = loadJson.UnlockedCh4L2;
        UnlockedCh4L3 = loadJson.UnlockedCh4L3;
        UnlockedCh4L4 = loadJson.UnlockedCh4L4;
        UnlockedCh4L5 = loadJson.UnlockedCh4L5;
        UnlockedCh4L6 = loadJson.UnlockedCh4L6;

        // Objective flags for all four chapters are copied level by level, each from the loadJson
        // field of the same name.
        isCh1L1ObjectiveDone = loadJson.isCh1L1ObjectiveDone;
        isCh1L2ObjectiveDone = loadJson.isCh1L2ObjectiveDone;
        isCh1L3ObjectiveDone = loadJson.isCh1L3ObjectiveDone;
        isCh1L4ObjectiveDone = loadJson.isCh1L4ObjectiveDone;
        isCh1L5ObjectiveDone = loadJson.isCh1L5ObjectiveDone;
        isCh1L6ObjectiveDone = loadJson.isCh1L6ObjectiveDone;

        isCh2L1ObjectiveDone = loadJson.isCh2L1ObjectiveDone;
        isCh2L2ObjectiveDone = loadJson.isCh2L2ObjectiveDone;
        isCh2L3ObjectiveDone = loadJson.isCh2L3ObjectiveDone;
        isCh2L4ObjectiveDone = loadJson.isCh2L4ObjectiveDone;
        isCh2L5ObjectiveDone = loadJson.isCh2L5ObjectiveDone;
        isCh2L6ObjectiveDone = loadJson.isCh2L6ObjectiveDone;

        isCh3L1ObjectiveDone = loadJson.isCh3L1ObjectiveDone;
        isCh3L2ObjectiveDone = loadJson.isCh3L2ObjectiveDone;
        isCh3L3ObjectiveDone = loadJson.isCh3L3ObjectiveDone;
        isCh3L4ObjectiveDone = loadJson.isCh3L4ObjectiveDone;
        isCh3L5ObjectiveDone = loadJson.isCh3L5ObjectiveDone;
        isCh3L6ObjectiveDone = loadJson.isCh3L6ObjectiveDone;

        isCh4L1ObjectiveDone = loadJson.isCh4L1ObjectiveDone;
        isCh4L2ObjectiveDone = loadJson.isCh4L2ObjectiveDone;
        isCh4L3ObjectiveDone = loadJson.isCh4L3ObjectiveDone;
        isCh4L4ObjectiveDone = loadJson.isCh4L4ObjectiveDone;
        isCh4L5ObjectiveDone = loadJson.isCh4L5ObjectiveDone;
        isCh4L6ObjectiveDone = loadJson.isCh4L6ObjectiveDone;

        // Chapter 1 star flags follow the same one-to-one copy from loadJson.
        Ch1L1Star = loadJson.Ch1L1Star;
        Ch1L2Star = loadJson.Ch1L2Star;
        Ch1L3Star = loadJson.Ch1L3Star;
        Ch1L4Star = loadJson.Ch1L4Star;
        Ch1L5Star = loadJson.Ch1L5Star;
        Ch1L6Star = loadJson.Ch1L6Star;

        UnlockedCh1L2 = loadJson.UnlockedCh1L2;
        UnlockedCh1L3 = loadJson.UnlockedCh1L3;
        UnlockedCh1L4 = loadJson.UnlockedCh1L4;
        UnlockedCh1L5 = loadJson.UnlockedCh1L5;
        UnlockedCh1L6 = loadJson.UnlockedCh1L6;

        // Per-chapter star counts; the same loadJson values are also what the select-panel labels
        // show below.
        Chapter1Stars = loadJson.Chapter1Stars;
        Chapter2Stars = loadJson.Chapter2Stars;
        Chapter3Stars = loadJson.Chapter3Stars;
        Chapter4Stars = loadJson.Chapter4Stars;

        // Exact, case-sensitive comparison with the active scene's name; renaming the scene makes
        // this branch and the one in Update stop running.
        if (SceneManager.GetActiveScene().name == "PlaneSelection")
        {
            // Reads loadJson directly rather than the copies just made; both hold the same value
            // here, e.g. Chapter1Stars 4 gives the text "4/6".
            selectPanelChapter1StarsText.text = loadJson.Chapter1Stars.ToString() + "/6";
            selectPanelChapter2StarsText.text = loadJson.Chapter2Stars.ToString() + "/6";
            selectPanelChapter3StarsText.text = loadJson.Chapter3Stars.ToString() + "/6";
            selectPanelChapter4StarsText.text = loadJson.Chapter4Stars.ToString() + "/6";

            // Totals in this scene come from saveJson.player, so they reflect the save object
            // rather than what loadJson read.
            Total = saveJson.player.Total;
            TotalGold = saveJson.player.TotalGold;
        }
        // Decides the source of Total and TotalGold: saveJson.player in "PlaneSelection", loadJson
        // in every other scene. Running after the block above, it sets the same two values again
        // from the same source when the scene is "PlaneSelection".
        if (SceneManager.GetActiveScene().name == "PlaneSelection")
        {
            Total = saveJson.player.Total;
            TotalGold = saveJson.player.TotalGold;
        }
        else
        {
            // Outside "PlaneSelection" saveJson is never touched, so these loadJson values are the
            // only source of the totals there.
            Total = loadJson.Total;
            TotalGold = loadJson.TotalGold;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // The scene name is checked every frame, so the labels update only while "PlaneSelection"
        // is active and are left unchanged in other scenes.
        if(SceneManager.GetActiveScene().name == "PlaneSelection")
        {
            // Reads saveJson.player rather than this component's Total, so any change to the save
            // object during the scene appears on the next frame; e.g. a TotalGold going from 150
            // to 90 shows "90" one frame later.
            TotalText.text = saveJson.player.Total.ToString();
            TotalGoldText.text = saveJson.player.TotalGold.ToString();
        }
    }
}
