/*
 * Sets up the three computer-controlled rival planes for a race and records the local player's
 * finish for placement. At scene start, Awake locates the LevelSetter, then Start picks random
 * pilot names, turns on the plane model that matches the selected chapter, sets each rival's
 * engine power from the selected level, and paints each active model with a randomly chosen
 * texture. Texturing reads which models are active, so it must run after the planes are switched
 * on. Once the race ends, SetScores stores the player's finish time in an in-memory score table
 * and, after a short delay, writes the placing text and hands scoring back to the GameManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Vehicles.Aeroplane;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.Advertisements;
using UnityEngine.SocialPlatforms;
using Random = UnityEngine.Random;


public class AIGameManager : MonoBehaviour
{
    /// <summary>
    /// Chapter and level selection flags. Assigned in Awake by looking the object up by name, so
    /// any value set in the Inspector is replaced.
    /// </summary>
    public LevelSetter levelSetter;
    public LeaderboardScoreList lbScoreList;

    /// <summary>
    /// The race manager that supplies the running clock and finish time, and receives the player's
    /// placing and success text.
    /// </summary>
    public GameManager manager;
    /// <summary>
    /// Copy of manager.time, refreshed every frame by Update.
    /// </summary>
    public float managerTime;

    public GameObject playerList;
    private Transform playerEntryTransform;
    /// <summary>
    /// The player's finishing place, 1 to 4, read by SetSuccessTextCoroutine. Values outside that
    /// range leave the success text unchanged.
    /// </summary>
    public int playerPosition;

    public string PlayerName;
    public float PlayerTime;

    [Header("AI controller references")]
    
    public AeroplaneController AI1controller;
    public AeroplaneController AI2controller;
    public AeroplaneController AI3controller;

    [Header("AI name, time and finished information")]
    public string AI1Name;
    public float AI1Time;
    public bool AI1Finished;

    public string AI2Name;
    public float AI2Time;
    public bool AI2Finished;

    public string AI3Name;
    public float AI3Time;
    public bool AI3Finished;

    [Header("AI1 Planes")]
    public GameObject AI1SPP;
    public GameObject AI1P47;
    public GameObject AI1F16;
    public GameObject AI1JET;

    /// <summary>
    /// Renderers paired one-to-one with the models above; only the one whose model is active is
    /// copied into AI1_MeshRenderer.
    /// </summary>
    public MeshRenderer AI1SPPMeshRenderer;
    public MeshRenderer AI1P47MeshRenderer;
    public MeshRenderer AI1F16MeshRenderer;
    public MeshRenderer AI1JETMeshRenderer;

    [Header("AI2 Planes")]
    public GameObject AI2SPP;
    public GameObject AI2P47;
    public GameObject AI2F16;
    public GameObject AI2JET;

    public MeshRenderer AI2SPPMeshRenderer;
    public MeshRenderer AI2P47MeshRenderer;
    public MeshRenderer AI2F16MeshRenderer;
    public MeshRenderer AI2JETMeshRenderer;

    [Header("AI3 Planes")]
    public GameObject AI3SPP;
    public GameObject AI3P47;
    public GameObject AI3F16;
    public GameObject AI3JET;

    public MeshRenderer AI3SPPMeshRenderer;
    public MeshRenderer AI3P47MeshRenderer;
    public MeshRenderer AI3F16MeshRenderer;
    public MeshRenderer AI3JETMeshRenderer;

    [Header("AI Mesh Renderers")]
    public MeshRenderer AI1_MeshRenderer;
    public MeshRenderer AI2_MeshRenderer;
    public MeshRenderer AI3_MeshRenderer;

    [Header("AI SPP Materials")]
    public Texture2D SPPMaterialWhitePearl;
    public Texture2D SPPMaterialGreenApple;
    public Texture2D SPPMaterialMorningSun;
    public Texture2D SPPMaterialCodeRed;
    public Texture2D SPPMaterialPurpleRain;
    public Texture2D SPPMaterialMidnightBlack;

    [Header("AI P47 Materials")]
    public Texture2D P47MaterialDarkGreenCleanTexture;
    public Texture2D P47MaterialCheckCleanTexture;
    public Texture2D P47MaterialIceColdTexture;
    public Texture2D P47MaterialCrimsonRedTexture;
    public Texture2D P47MaterialNavyBlueTexture;
    public Texture2D P47MaterialForestGreenTexture;

    [Header("AI F16 Materials")]
    
    [Header("AI JET Materials")]
    public Texture2D JETMaterialCosmicBlue;
    public Texture2D JETMaterialEmerald;
    public Texture2D JETMaterialBlood;
    public Texture2D JETMaterialAmethyst;
    public Texture2D JETMaterialLapisLazuli;
    public Texture2D JETMaterialVolt;

    /// <summary>
    /// Holds the texture names for the current chapter; only its Length of 6 is used, as the
    /// exclusive upper bound of the random index.
    /// </summary>
    public string[] texturesArray;

    [Header("Things necessary for leaderboard gameobject instances")]
    public Text YourPlayerRank;
    public Text YourPlayerName;
    public Text YourPlayerTime;

    /// <summary>
    /// Runs before any Start, so levelSetter is already available when Start reads the chapter and
    /// level flags. Find fails with a null reference if no object named LevelSetter exists in the
    /// scene.
    /// </summary>
    void Awake()
    {
        levelSetter = GameObject.Find("LevelSetter").GetComponent<LevelSetter>();
    }


    // Start is called before the first frame update
    void Start()
    {
        // Order matters: names need nothing, planes must be activated before texturing, because
        // AIPlaneTextureSetMethod decides which renderer to paint by checking activeInHierarchy.
        GenerateAINames();
        SetAIValuesAndPlanesMethod();
        AIPlaneTextureSetMethod();
    }

    // Update is called once per frame
    void Update()
    {
        // Mirrors the manager's clock each frame so it can be inspected from this component.
        managerTime = manager.time;
    }

    /// <summary>
    /// Waits 0.2 seconds before reading playerPosition, which leaves time for anything else
    /// handling the finish to update the field. It then copies the place to the manager, sets the
    /// matching ordinal text, and always calls ScoreCountingMethod last, even when the position
    /// matched none of the four cases.
    /// </summary>
    public IEnumerator SetSuccessTextCoroutine()
    {
        // WaitForSeconds uses scaled time, so if Time.timeScale is 0 at the finish, the rest of
        // the coroutine does not run until time resumes.
        yield return new WaitForSeconds(0.2f);
        if(playerPosition == 1)
        {
            manager.playerPosition = 1;
            manager.SuccessText.text = "1st place";
        }
        if(playerPosition == 2)
        {
            manager.playerPosition = 2;
            manager.SuccessText.text = "2nd place";
        }
        if(playerPosition == 3)
        {
            manager.playerPosition = 3;
            manager.SuccessText.text = "3rd place";
        }
        if(playerPosition == 4)
        {
            manager.playerPosition = 4;
            manager.SuccessText.text = "4th place";
        }
        // Runs regardless of which placing branch fired, so the manager scores the race after
        // SuccessText has been written.
        manager.ScoreCountingMethod();
    }

    /// <summary>
    /// Called at the end of the race. It records the player's finish under the platform user name,
    /// keeps a copy of the time, and starts the delayed placing coroutine.
    /// </summary>
    public void SetScores()
    {
        // Social.localUser is the active social platform's user; its name becomes the dictionary
        // key, so every call for the same user overwrites that user's previous time.
        PlayerName = Social.localUser.userName;

        // Stored under the score type "time"; GetScore and GetPlayerNames need the same key string
        // to read it back.
        SetScore(PlayerName, "time",manager.finishTime);
        PlayerTime = manager.finishTime;
        StartCoroutine(SetSuccessTextCoroutine());

    }


    /// <summary>
    /// Score table keyed by user name, then by score type. It is created lazily by Init and lives
    /// only as long as this component.
    /// </summary>
    private Dictionary<string, Dictionary<string, float>> playerScores;

    /// <summary>
    /// Lazily creates the score table. Every public score method calls this first, so the table is
    /// never null when it is read or written, whatever order the methods are called in.
    /// </summary>
    private void Init()
    {
        // Only allow this initialization to happen once
        if (playerScores != null) return;

        // Initialize! :)
        playerScores = new Dictionary<string, Dictionary<string, float>>();
    }

    /// <summary>
    /// Gets a score for a given username and scoreType,
    /// Returns 0 if one does not exist.
    /// </summary>
    public float GetScore(string username, string scoreType)
    {
        // With no entry, the 0 returned cannot be told apart from a real stored score of 0.
        Init();

        // If the player doesn't exist, return 0
        if (!playerScores.ContainsKey(username))
            return 0;

        // If the player exists, but the score doesn't exist,
        // return 0
        if (!playerScores[username].ContainsKey(scoreType))
            return 0;

        // score is here, return it!
        return playerScores[username][scoreType];
    }
    /// <summary>
    /// Sets a score for a given username and scoreType.
    /// </summary>
    public void SetScore(string username, string scoreType, float value)
    {
        // Creates the inner dictionary the first time a user is seen. Writing again to the same
        // user and type replaces the old value instead of adding a second one.
        Init();

        // Ensure that this username is valid, and populated with a starting dictionary
        if (!playerScores.ContainsKey(username))
            playerScores[username] = new Dictionary<string, float>();

        // Save the value
        playerScores[username][scoreType] = value;
    }

    /// <summary>
    /// Returns every stored user name in the dictionary's own enumeration order, which is not a
    /// defined sort order.
    /// </summary>
    public string[] GetPlayerNames()
    {
        Init();
        return playerScores.Keys.ToArray();
    }
    /// <summary>
    /// Returns the names of every player,
    /// sorted by the value of the given 'sortingScoreType'
    /// </summary>
    public string[] GetPlayerNames(string sortingScoreType)
    {
        Init();
        // Sorts ascending, so the smallest value comes first; for "time" that puts the fastest
        // finish at the head. A player with no score of that type is treated as 0 and is placed
        // ahead of positive scores. OrderBy is stable, so ties keep the dictionary's enumeration
        // order.
        return playerScores.Keys.OrderBy(n => GetScore(n, sortingScoreType)).ToArray();
    }


    // Picks a random name for each of the 3 AIs

    public void GenerateAINames()
    {
        string nameString = "Jacob Ethan Michael Jayden William Alexander Noah Daniel Aiden Anthony Joshua Mason Christopher Andrew David Matthew Logan Elijah James Joseph Gabriel Benjamin Ryan Samuel Jackson John Nathan Jonathan Christian Liam Dylan Landon Caleb Tyler Lucas Evan Gavin Nicholas Isaac Brayden Luke Angel Brandon Jack Isaiah Jordan Owen Carter Connor Justin Jose Jeremiah Julian Robert Aaron Adrian Wyatt Kevin Hunter Cameron Zachary Thomas Charles Austin Eli Chase Henry Sebastian Jason Levi Xavier Ian Colton Dominic Juan Cooper Josiah Luis Ayden Carson Adam Nathaniel Brody Tristan Diego Parker Blake Oliver Cole Carlos Jaden Jesus Alex Aidan Eric Hayden Bryan Max Jaxon Brian Bentley Alejandro Sean Nolan Riley Kaden Kyle Micah Vincent Antonio Colin Bryce Miguel Giovanni Timothy Jake Kaleb Steven Caden Bryson Damian Grayson Kayden Jesse Brady Ashton Richard Victor Patrick Marcus Preston Joel Santiago Maxwell Ryder Edward Miles Hudson Asher Devin Elias Jeremy Ivan Jonah Easton Jace Oscar Collin Peyton Leonardo Cayden Gage Eduardo Emmanuel Grant Alan Conner Cody Wesley Kenneth Mark Nicolas Malachi George Seth Kaiden Trevor Jorge Derek Jude Braxton Jaxson Sawyer Jaiden Omar Tanner Travis Paul Camden Maddox Andres Cristian Rylan Josue Roman Bradley Axel Fernando Garrett Javier Damien Peter Leo Abraham Ricardo Francisco Lincoln Erick Drake Shane Cesar Stephen Jaylen Tucker Kai Landen Braden Mario Edwin Avery Manuel Trenton Ezekiel Kingston Calvin Edgar Johnathan Donovan Alexis Israel Mateo Silas Jeffrey Weston Raymond Hector Spencer Andre Brendan Zion Griffin Lukas Maximus Harrison Andy Braylon Tyson Shawn Sergio Zane Emiliano Jared Ezra Charlie Keegan Chance Drew Troy Greyson Corbin Simon Clayton Myles Xander Dante Erik Rafael Martin Dominick Dalton Cash Skyler Theodore Marco Caiden Johnny Ty Gregory Kyler Roberto Brennan Luca Emmett Kameron Declan Quinn Jameson Amir Bennett Colby Pedro Emanuel Malik Graham Dean Jasper Everett Aden Dawson Angelo Reid Abel Dakota Zander Paxton Ruben Judah Jayce Jakob Finn Elliot Frank Lane Fabian Dillon Brock Derrick Emilio Joaquin Marcos Ryker Anderson Grady Devon Elliott Holden Amari Dallas Corey Danny Cruz Lorenzo Allen Trey Leland Armando Rowan Taylor Cade Colt Felix Adan Jayson Tristen Julius Raul Braydon Zayden Julio Nehemiah Darius Ronald Louis Trent Keith Payton Enrique Jax Randy Scott Desmond Gerardo Jett Dustin Phillip Beckett Ali Romeo Kellen Cohen Pablo Ismael Jaime Brycen Larry Kellan Keaton Gunner Braylen Brayan Landyn Walter Jimmy Marshall Beau Saul Donald Esteban Karson Reed Phoenix Brenden Tony Kade Jamari Jerry Mitchell Colten Arthur Brett Dennis Rocco Jalen Tate Chris Quentin Titus Casey Brooks Izaiah Mathew King Philip Zackary Darren Russell Gael Albert Braeden Dane Gustavo Kolton Cullen Jay Rodrigo Alberto Leon Alec Damon Arturo Waylon Milo Davis Walker Moises Kobe Curtis Matteo August Mauricio Marvin Emerson Maximilian Reece Orlando River Bryant Issac Yahir Uriel Hugo Mohamed Enzo Karter Lance Porter Maurice Leonel Zachariah Ricky Joe Johan Nikolas Dexter Jonas Justice Knox Lawrence Salvador Alfredo Gideon Maximiliano Nickolas Talon Byron Orion Solomon Braiden Alijah Kristopher Rhys Gary Jacoby Davion Jamarion Pierce Sam Cason Noel Ramon Kason Mekhi Shaun Warren Douglas Ernesto Ibrahim Armani Cyrus Quinton Isaias Reese Jaydon Ryland Terry Frederick Chandler Jamison Deandre Dorian Khalil Ari Franklin Maverick Amare Muhammad Ronan London Eddie Moses Roger Aldo Nasir Demetrius Adriel Brodie Kelvin Morgan Tobias Ahmad Keagan Prince Trace Alvin Giovani Kendrick Malcolm Skylar Conor Camron Abram Jonathon Bruce Noe Quincy Rohan Ahmed Nathanael Barrett Remington Kamari Kristian Kieran Finnegan Boston Xzavier Chad Guillermo Uriah Archer Rodney Gunnar Micheal Ulises Bobby Aaden Kamden Roy Kane Kasen Julien Ezequiel Lucian Atticus Javon Melvin Jeffery Terrance Nelson Aarav Carl Malakai Jadon Triston Harley Jon Kian Alonzo Cory Marc Moshe Gianni Kole Dayton Jermaine Asa Wilson Felipe Kale Terrence Nico Dominik Tommy Kendall Cristopher Isiah Finley Tristin Cannon Mohammed Wade Kash Marlon Ariel Madden Rhett Jase Layne Memphis Allan Jamal Nash Jessie Joey Reginald Giovanny Lawson Zaiden Ace Korbin Rashad Will Urijah Billy Aron Brennen Branden Leonard Rene Kenny Tomas Willie Darian Kody Brendon Aydan Alonso Blaine Arjun Raiden Layton Marquis Sincere Terrell Channing Chace Iker Mohammad Jordyn Messiah Omari Santino Sullivan Brent Raphael Deshawn Elisha Harry Luciano Jefferson Jaylin Ray Yandel Aydin Craig Tristian Zechariah Bently Francis Toby Tripp Kylan Semaj Alessandro Alexzander Lee Ronnie Gerald Dwayne Jadiel Javion Markus Kolby Neil Stanley Makai Davin Teagan Cale Harper Callen Ben Kaeden Clark Jamie Damarion Davian Deacon Jairo Kareem Damion Jamir Aidyn Lamar Duncan Matias Rex Jaeden Jasiah Jorden Vicente Aryan Case Tyrone Yusuf Gavyn Lewis Rogelio Zayne Giancarlo Osvaldo Rolando Camren Luka Rylee Cedric Jensen Soren Darwin Draven Maxim Ellis Nikolai Bradyn Mathias Zackery Zavier Emery Brantley Rudy Trevon Alfonso Beckham Darrell Harold Jerome Daxton Royce Jaylon Rory Rodolfo Tatum Bruno Sterling Gauge Van Hamza Ayaan Rayan Zachery Keenan Jagger Heath Jovani Killian Dax Junior Misael Roland Ramiro Vance Alvaro Bode Conrad Eugene Augustus Carmelo Adrien Kamron Gilberto Johnathon Kolten Wayne Zain Quintin Steve Tyrell Niko Antoine Hassan Jean Coleman Elian Frankie Valentin Adonis Jamar Jaxton Kymani Bronson Clay Freddy Jeramiah Kayson Hank Abdiel Efrain Leandro Yosef Aditya Ean Konnor Sage Samir Todd Lyric Deven Derick Jovanni Valentino Demarcus Ishaan Konner Kyson Deangelo Matthias Maximo Sidney Benson Dilan Gilbert Kyron Xavi Bo Sylas Fisher Marcel Franco Jaron Alden Agustin Bentlee Malaki Westin Cael Jerimiah Randall Blaze Branson Brogan Callum Dominique Justus Krish Rey Marcelo Ronin Odin Camryn Jair Izayah Brice Jabari Mayson Isai Tyree Mike Samson Stefan Devan Emmitt Fletcher Jaidyn Remy Casen Houston Santos Seamus Jedidiah Major Vincenzo Gaige Winston Aedan Deon Jaycob Kamryn Quinten Darnell Jaxen Deegan Landry Humberto Jadyn Salvatore Aarush Edison Kadyn Abdullah Alfred Ameer Carsen Jaydin Lionel Howard Davon Eden Trystan Zaire Johann Antwan Bodhi Jayvion Marley Theo Bridger Donte Lennon Irvin Yael Jencarlos Arnav Devyn Ernest Ignacio Leighton Leonidas Octavio Rayden Hezekiah Ross Hayes Lennox Nigel Vaughn Anders Keon Dario Leroy Cortez Darryl Jakobe Koen Darien Haiden Legend Tyrese Zaid Dangelo Maxx Pierre Camdyn Chaim Damari Sonny Antony Blaise Cain Pranav Roderick Yadiel Eliot Hugh Broderick Lathan Makhi Ronaldo Ralph Zack Kael Keyon Kingsley Talan Yair Demarion Gibson Reagan Cristofer Daylen Jordon Dashawn Masen Clarence Dillan Kadin Rowen Thaddeus Yousef Clinton Sheldon Slade Joziah Keshawn Menachem Bailey Camilo Destin Jaquan Jaydan Crew";
        // Splitting on single spaces gives one array entry per word in the list above; a doubled
        // space would add an empty-string entry that could be picked.
        string[] splitNames = nameString.Split(' ');
        // The integer overload of Random.Range excludes its upper bound, so the index runs from 0
        // to Length − 1 and is always in range. ToString on a string returns the same text.
        AI1Name = splitNames[UnityEngine.Random.Range(0, splitNames.Length)].ToString();
        AI2Name = splitNames[UnityEngine.Random.Range(0, splitNames.Length)].ToString();
        AI3Name = splitNames[UnityEngine.Random.Range(0, splitNames.Length)].ToString();
    }

    /// <summary>
    /// Two independent steps. The first chain activates one model per rival for the selected
    /// chapter. The next four chains set engine power from the level flags. If no chapter flag is
    /// set, no model is activated.
    /// </summary>
    public void SetAIValuesAndPlanesMethod()
    {
        // Chapter flags are tested in order 1 to 4 with else-if, so if several are true only the
        // first one counts. These calls only switch models on; nothing here switches off a model
        // that was already active.
        if(levelSetter.SetCh1 == true)
        {
            AI1SPP.SetActive(true);
            AI2SPP.SetActive(true);
            AI3SPP.SetActive(true);
        }
        else if(levelSetter.SetCh2 == true)
        {
            AI1P47.SetActive(true);
            AI2P47.SetActive(true);
            AI3P47.SetActive(true);
        }
        else if (levelSetter.SetCh3 == true)
        {
            AI1F16.SetActive(true);
            AI2F16.SetActive(true);
            AI3F16.SetActive(true);
        }
        else if (levelSetter.SetCh4 == true)
        {
            AI1JET.SetActive(true);
            AI2JET.SetActive(true);
            AI3JET.SetActive(true);
        }
        
        // Each chapter's level flags are a separate if chain, not joined with else, so if flags
        // from several chapters are true, the last matching chain wins. Within a chapter, rival 2
        // always gets 2 more power than rival 1 and rival 3 gets 2 more than rival 2. In chapter
        // 1, rival 1's power is 24 + 2 × level: level 1 gives 26, 28, 30 and level 6 gives 36, 38,
        // 40.
        if(levelSetter.SetCh1L1 == true)
        {
            AI1controller.AIMaxEnginePower = 26f;
            AI2controller.AIMaxEnginePower = 28f;
            AI3controller.AIMaxEnginePower = 30f;
        }
        else if(levelSetter.SetCh1L2 == true)
        {
            AI1controller.AIMaxEnginePower = 28f;
            AI2controller.AIMaxEnginePower = 30f;
            AI3controller.AIMaxEnginePower = 32f;
        }
        else if (levelSetter.SetCh1L3 == true)
        {
            AI1controller.AIMaxEnginePower = 30f;
            AI2controller.AIMaxEnginePower = 32f;
            AI3controller.AIMaxEnginePower = 34f;
        }
        else if (levelSetter.SetCh1L4 == true)
        {
            AI1controller.AIMaxEnginePower = 32f;
            AI2controller.AIMaxEnginePower = 34f;
            AI3controller.AIMaxEnginePower = 36f;
        }
        else if (levelSetter.SetCh1L5 == true)
        {
            AI1controller.AIMaxEnginePower = 34f;
            AI2controller.AIMaxEnginePower = 36f;
            AI3controller.AIMaxEnginePower = 38f;
        }
        else if (levelSetter.SetCh1L6 == true)
        {
            AI1controller.AIMaxEnginePower = 36f;
            AI2controller.AIMaxEnginePower = 38f;
            AI3controller.AIMaxEnginePower = 40f;
        }

        // Chapter 2 starts 4 higher than chapter 1 at each level: rival 1 gets 28 + 2 × level, so
        // level 3 gives 34, 36, 38 and level 6 gives 40, 42, 44.
        if (levelSetter.SetCh2L1 == true)
        {
            AI1controller.AIMaxEnginePower = 30f;
            AI2controller.AIMaxEnginePower = 32f;
            AI3controller.AIMaxEnginePower = 34f;
        }
        else if (levelSetter.SetCh2L2 == true)
        {
            AI1controller.AIMaxEnginePower = 32f;
            AI2controller.AIMaxEnginePower = 34f;
            AI3controller.AIMaxEnginePower = 36f;
        }
        else if (levelSetter.SetCh2L3 == true)
        {
            AI1controller.AIMaxEnginePower = 34f;
            AI2controller.AIMaxEnginePower = 36f;
            AI3controller.AIMaxEnginePower = 38f;
        }
        else if (levelSetter.SetCh2L4 == true)
        {
            AI1controller.AIMaxEnginePower = 36f;
            AI2controller.AIMaxEnginePower = 38f;
            AI3controller.AIMaxEnginePower = 40f;
        }
        else if (levelSetter.SetCh2L5 == true)
        {
            AI1controller.AIMaxEnginePower = 38f;
            AI2controller.AIMaxEnginePower = 40f;
            AI3controller.AIMaxEnginePower = 42f;
        }
        else if (levelSetter.SetCh2L6 == true)
        {
            AI1controller.AIMaxEnginePower = 40f;
            AI2controller.AIMaxEnginePower = 42f;
            AI3controller.AIMaxEnginePower = 44f;
        }

        // Chapter 3 repeats chapter 1's values exactly: level 1 gives 26, 28, 30 and each further
        // level adds 2 to all three rivals.
        if (levelSetter.SetCh3L1 == true)
        {
            AI1controller.AIMaxEnginePower = 26f;
            AI2controller.AIMaxEnginePower = 28f;
            AI3controller.AIMaxEnginePower = 30f;
        }
        else if (levelSetter.SetCh3L2 == true)
        {
            AI1controller.AIMaxEnginePower = 28f;
            AI2controller.AIMaxEnginePower = 30f;
            AI3controller.AIMaxEnginePower = 32f;
        }
        else if (levelSetter.SetCh3L3 == true)
        {
            AI1controller.AIMaxEnginePower = 30f;
            AI2controller.AIMaxEnginePower = 32f;
            AI3controller.AIMaxEnginePower = 34f;
        }
        else if (levelSetter.SetCh3L4 == true)
        {
            AI1controller.AIMaxEnginePower = 32f;
            AI2controller.AIMaxEnginePower = 34f;
            AI3controller.AIMaxEnginePower = 36f;
        }
        else if (levelSetter.SetCh3L5 == true)
        {
            AI1controller.AIMaxEnginePower = 34f;
            AI2controller.AIMaxEnginePower = 36f;
            AI3controller.AIMaxEnginePower = 38f;
        }
        else if (levelSetter.SetCh3L6 == true)
        {
            AI1controller.AIMaxEnginePower = 36f;
            AI2controller.AIMaxEnginePower = 38f;
            AI3controller.AIMaxEnginePower = 40f;
        }

        // Chapter 4 also repeats chapter 1's values. If no level flag is set in any chapter, the
        // controllers keep whatever AIMaxEnginePower they had before.
        if (levelSetter.SetCh4L1 == true)
        {
            AI1controller.AIMaxEnginePower = 26f;
            AI2controller.AIMaxEnginePower = 28f;
            AI3controller.AIMaxEnginePower = 30f;
        }
        else if (levelSetter.SetCh4L2 == true)
        {
            AI1controller.AIMaxEnginePower = 28f;
            AI2controller.AIMaxEnginePower = 30f;
            AI3controller.AIMaxEnginePower = 32f;
        }
        else if (levelSetter.SetCh4L3 == true)
        {
            AI1controller.AIMaxEnginePower = 30f;
            AI2controller.AIMaxEnginePower = 32f;
            AI3controller.AIMaxEnginePower = 34f;
        }
        else if (levelSetter.SetCh4L4 == true)
        {
            AI1controller.AIMaxEnginePower = 32f;
            AI2controller.AIMaxEnginePower = 34f;
            AI3controller.AIMaxEnginePower = 36f;
        }
        else if (levelSetter.SetCh4L5 == true)
        {
            AI1controller.AIMaxEnginePower = 34f;
            AI2controller.AIMaxEnginePower = 36f;
            AI3controller.AIMaxEnginePower = 38f;
        }
        else if (levelSetter.SetCh4L6 == true)
        {
            AI1controller.AIMaxEnginePower = 36f;
            AI2controller.AIMaxEnginePower = 38f;
            AI3controller.AIMaxEnginePower = 40f;
        }
    }

    /// <summary>
    /// Runs in two stages. First, for each rival, it takes the renderer of the first active model,
    /// checked in the order SPP, P47, F16, JET. Then, based on the chapter flag, it draws three
    /// independent random indices from 0 to 5 and assigns the matching texture to each rival's
    /// renderer. Two rivals can get the same texture.
    /// </summary>
    public void AIPlaneTextureSetMethod()
    {
        // activeInHierarchy is true only when the object and all its parents are active, so a
        // model switched on under an inactive parent is skipped here.
        if (AI1SPP.activeInHierarchy == true)
        {
            AI1_MeshRenderer = AI1SPPMeshRenderer;
        }
        else if (AI1P47.activeInHierarchy == true)
        {
            AI1_MeshRenderer = AI1P47MeshRenderer;
        }
        else if (AI1F16.activeInHierarchy == true)
        {
            AI1_MeshRenderer = AI1F16MeshRenderer;
        }
        else if (AI1JET.activeInHierarchy == true)
        {
            AI1_MeshRenderer = AI1JETMeshRenderer;
        }

        if (AI2SPP.activeInHierarchy == true)
        {
            AI2_MeshRenderer = AI2SPPMeshRenderer;
        }
        else if (AI2P47.activeInHierarchy == true)
        {
            AI2_MeshRenderer = AI2P47MeshRenderer;
        }
        else if (AI2F16.activeInHierarchy == true)
        {
            AI2_MeshRenderer = AI2F16MeshRenderer;
        }
        else if (AI2JET.activeInHierarchy == true)
        {
            AI2_MeshRenderer = AI2JETMeshRenderer;
        }
        if (AI3SPP.activeInHierarchy == true)
        {
            AI3_MeshRenderer = AI3SPPMeshRenderer;
        }
        else if (AI3P47.activeInHierarchy == true)
        {
            AI3_MeshRenderer = AI3P47MeshRenderer;
        }
        else if (AI3F16.activeInHierarchy == true)
        {
            AI3_MeshRenderer = AI3F16MeshRenderer;
        }
        else if (AI3JET.activeInHierarchy == true)
        {
            AI3_MeshRenderer = AI3JETMeshRenderer;
        }



        // The chapter is checked again in the same order as in SetAIValuesAndPlanesMethod, so the
        // texture family follows the same chapter that chose the model.
        if (levelSetter.SetCh1 == true)
        {
            // Only the array's length of 6 is used, to bound the random draw; the names are not
            // looked up, and the fields are chosen by the if chains below.
            texturesArray = new string[] { "SPPMaterialWhitePearl", "SPPMaterialGreenApple", "SPPMaterialMorningSun", "SPPMaterialCodeRed", "SPPMaterialPurpleRain", "SPPMaterialMidnightBlack" };
            // Random.Range(0, 6) yields an integer from 0 to 5 inclusive, so exactly one branch in
            // each six-way chain below always runs. For example, a draw of 3 selects
            // SPPMaterialCodeRed.
            int randomTextureSet1 = UnityEngine.Random.Range(0, texturesArray.Length);
            int randomTextureSet2 = UnityEngine.Random.Range(0, texturesArray.Length);
            int randomTextureSet3 = UnityEngine.Random.Range(0, texturesArray.Length);

            if (randomTextureSet1 == 0)
            {
                // Reading Renderer.material gives this renderer its own material instance, so
                // changing mainTexture recolours only this rival and leaves shared material assets
                // unchanged.
                AI1_MeshRenderer.material.mainTexture = SPPMaterialWhitePearl;
            }
            else if (randomTextureSet1 == 1)
            {
                AI1_MeshRenderer.material.mainTexture = SPPMaterialGreenApple;
            }
            else if (randomTextureSet1 == 2)
            {
                AI1_MeshRenderer.material.mainTexture = SPPMaterialMorningSun;
            }
            else if (randomTextureSet1 == 3)
            {
                AI1_MeshRenderer.material.mainTexture = SPPMaterialCodeRed;
            }
            else if (randomTextureSet1 == 4)
            {
                AI1_MeshRenderer.material.mainTexture = SPPMaterialPurpleRain;
            }
            else if (randomTextureSet1 == 5)
            {
                AI1_MeshRenderer.material.mainTexture = SPPMaterialMidnightBlack;
            }



            // Rival 2 uses the same index-to-texture mapping with its own independent draw.
            if (randomTextureSet2 == 0)
            {
                AI2_MeshRenderer.material.mainTexture = SPPMaterialWhitePearl;
            }
            else if (randomTextureSet2 == 1)
            {
                AI2_MeshRenderer.material.mainTexture = SPPMaterialGreenApple;
            }
            else if (randomTextureSet2 == 2)
            {
                AI2_MeshRenderer.material.mainTexture = SPPMaterialMorningSun;
            }
            else if (randomTextureSet2 == 3)
            {
                AI2_MeshRenderer.material.mainTexture = SPPMaterialCodeRed;
            }
            else if (randomTextureSet2 == 4)
            {
                AI2_MeshRenderer.material.mainTexture = SPPMaterialPurpleRain;
            }
            else if (randomTextureSet2 == 5)
            {
                AI2_MeshRenderer.material.mainTexture = SPPMaterialMidnightBlack;
            }

            // Rival 3 also draws independently, so all three rivals may end up with the same
            // colour.
            if (randomTextureSet3 == 0)
            {
                AI3_MeshRenderer.material.mainTexture = SPPMaterialWhitePearl;
            }
            else if (randomTextureSet3 == 1)
            {
                AI3_MeshRenderer.material.mainTexture = SPPMaterialGreenApple;
            }
            else if (randomTextureSet3 == 2)
            {
                AI3_MeshRenderer.material.mainTexture = SPPMaterialMorningSun;
            }
            else if (randomTextureSet3 == 3)
            {
                AI3_MeshRenderer.material.mainTexture = SPPMaterialCodeRed;
            }
            else if (randomTextureSet3 == 4)
            {
                AI3_MeshRenderer.material.mainTexture = SPPMaterialPurpleRain;
            }
            else if (randomTextureSet3 == 5)
            {
                AI3_MeshRenderer.material.mainTexture = SPPMaterialMidnightBlack;
            }
        }
        else if (levelSetter.SetCh2 == true)
        {
            // Chapter 2 uses the P47 textures with the same mapping: index 0 is the first field
            // declared under the P47 header and index 5 is the last.
            texturesArray = new string[] { "P47MaterialDarkGreenCleanTexture", "P47MaterialCheckCleanTexture", "P47MaterialIceColdTexture", "P47MaterialCrimsonRedTexture", "P47MaterialNavyBlueTexture", "P47MaterialForestGreenTexture" };
            // The three indices are drawn one after another from Unity's global random state, so
            // with a fixed seed the names, which were drawn earlier in Start, and these texture
            // picks come out in a repeatable order.
            int randomTextureSet1 = UnityEngine.Random.Range(0, texturesArray.Length);
            int randomTextureSet2 = UnityEngine.Random.Range(0, texturesArray.Length);
            int randomTextureSet3 = UnityEngine.Random.Range(0, texturesArray.Length);

            if (randomTextureSet1 == 0)
            {
                AI1_MeshRenderer.material.mainTexture = P47MaterialDarkGreenCleanTexture;
            }
            else if (randomTextureSet1 == 1)
            {
                AI1_MeshRenderer.material.mainTexture = P47MaterialCheckCleanTexture;
            }
            else if (randomTextureSet1 == 2)
            {
                AI1_MeshRenderer.material.mainTexture = P47MaterialIceColdTexture;
            }
            else if (randomTextureSet1 == 3)
            {
                AI1_MeshRenderer.material.mainTexture = P47MaterialCrimsonRedTexture;
            }
            else if (randomTextureSet1 == 4)
            {
                AI1_MeshRenderer.material.mainTexture = P47MaterialNavyBlueTexture;
            }
            else if (randomTextureSet1 == 5)
            {
                AI1_MeshRenderer.material.mainTexture = P47MaterialForestGreenTexture;
            }



            // Same mapping as rival 1's P47 chain, using the second independent index.
            if (randomTextureSet2 == 0)
            {
                AI2_MeshRenderer.material.mainTexture = P47MaterialDarkGreenCleanTexture;
            }
            else if (randomTextureSet2 == 1)
            {
                AI2_MeshRenderer.material.mainTexture = P47MaterialCheckCleanTexture;
            }
            else if (randomTextureSet2 == 2)
            {
                AI2_MeshRenderer.material.mainTexture = P47MaterialIceColdTexture;
            }
            else if (randomTextureSet2 == 3)
            {
                AI2_MeshRenderer.material.mainTexture = P47MaterialCrimsonRedTexture;
            }
            else if (randomTextureSet2 == 4)
            {
                AI2_MeshRenderer.material.mainTexture = P47MaterialNavyBlueTexture;
            }
            else if (randomTextureSet2 == 5)
            {
                AI2_MeshRenderer.material.mainTexture = P47MaterialForestGreenTexture;
            }

            // Same mapping as rival 1's P47 chain, using the third independent index.
            if (randomTextureSet3 == 0)
            {
                AI3_MeshRenderer.material.mainTexture = P47MaterialDarkGreenCleanTexture;
            }
            else if (randomTextureSet3 == 1)
            {
                AI3_MeshRenderer.material.mainTexture = P47MaterialCheckCleanTexture;
            }
            else if (randomTextureSet3 == 2)
            {
                AI3_MeshRenderer.material.mainTexture = P47MaterialIceColdTexture;
            }
            else if (randomTextureSet3 == 3)
            {
                AI3_MeshRenderer.material.mainTexture = P47MaterialCrimsonRedTexture;
            }
            else if (randomTextureSet3 == 4)
            {
                AI3_MeshRenderer.material.mainTexture = P47MaterialNavyBlueTexture;
            }
            else if (randomTextureSet3 == 5)
            {
                AI3_MeshRenderer.material.mainTexture = P47MaterialForestGreenTexture;
            }
        }
        else if (levelSetter.SetCh3 == true)
        {
            // When chapter 3 is selected, this chain assigns the SPP texture fields to the
            // renderers taken from the active models, with the same 0 to 5 mapping as chapter 1.
            texturesArray = new string[] { "SPPMaterialWhitePearl", "SPPMaterialGreenApple", "SPPMaterialMorningSun", "SPPMaterialCodeRed", "SPPMaterialPurpleRain", "SPPMaterialMidnightBlack" };
            // Three fresh draws, independent of any earlier chapter branch; only one chapter
            // branch runs per call because of the else-if chain.
            int randomTextureSet1 = UnityEngine.Random.Range(0, texturesArray.Length);
            int randomTextureSet2 = UnityEngine.Random.Range(0, texturesArray.Length);
            int randomTextureSet3 = UnityEngine.Random.Range(0, texturesArray.Length);

            if (randomTextureSet1 == 0)
            {
                AI1_MeshRenderer.material.mainTexture = SPPMaterialWhitePearl;
            }
            else if (randomTextureSet1 == 1)
            {
                AI1_MeshRenderer.material.mainTexture = SPPMaterialGreenApple;
            }
            else if (randomTextureSet1 == 2)
            {
                AI1_MeshRenderer.material.mainTexture = SPPMaterialMorningSun;
            }
            else if (randomTextureSet1 == 3)
            {
                AI1_MeshRenderer.material.mainTexture = SPPMaterialCodeRed;
            }
            else if (randomTextureSet1 == 4)
            {
                AI1_MeshRenderer.material.mainTexture = SPPMaterialPurpleRain;
            }
            else if (randomTextureSet1 == 5)
            {
                AI1_MeshRenderer.material.mainTexture = SPPMaterialMidnightBlack;
            }

            // Rival 2's chapter 3 chain, with the same six-way mapping as rival 1's chain above.
            if (randomTextureSet2 == 0)
            {
                AI2_MeshRenderer.material.mainTexture = SPPMaterialWhitePearl;
            }
            else if (randomTextureSet2 == 1)
            {
                AI2_MeshRenderer.material.mainTexture = SPPMaterialGreenApple;
            }
            else if (randomTextureSet2 == 2)
            {
                AI2_MeshRenderer.material.mainTexture = SPPMaterialMorningSun;
            }
            else if (randomTextureSet2 == 3)
            {
                AI2_MeshRenderer.material.mainTexture = SPPMaterialCodeRed;
            }
            else if (randomTextureSet2 == 4)
            {
                AI2_MeshRenderer.material.mainTexture = SPPMaterialPurpleRain;
            }
            else if (randomTextureSet2 == 5)
            {
                AI2_MeshRenderer.material.mainTexture = SPPMaterialMidnightBlack;
            }

            // Rival 3's chapter 3 chain; a draw of 5, for example, assigns
            // SPPMaterialMidnightBlack.
            if (randomTextureSet3 == 0)
            {
                AI3_MeshRenderer.material.mainTexture = SPPMaterialWhitePearl;
            }
            else if (randomTextureSet3 == 1)
            {
                AI3_MeshRenderer.material.mainTexture = SPPMaterialGreenApple;
            }
            else if (randomTextureSet3 == 2)
            {
                AI3_MeshRenderer.material.mainTexture = SPPMaterialMorningSun;
            }
            else if (randomTextureSet3 == 3)
            {
                AI3_MeshRenderer.material.mainTexture = SPPMaterialCodeRed;
            }
            else if (randomTextureSet3 == 4)
            {
                AI3_MeshRenderer.material.mainTexture = SPPMaterialPurpleRain;
            }
            else if (randomTextureSet3 == 5)
            {
                AI3_MeshRenderer.material.mainTexture = SPPMaterialMidnightBlack;
            }
        }
        else if (levelSetter.SetCh4 == true)
        {
            // Chapter 4 uses the JET textures, ordered by declaration: index 0 is
            // JETMaterialCosmicBlue and index 5 is JETMaterialVolt.
            texturesArray = new string[] { "JETMaterialCosmicBlue", "JETMaterialEmerald", "JETMaterialBlood", "JETMaterialAmethyst", "JETMaterialLapisLazuli", "JETMaterialVolt" };
            // Same bounds as the other chapters: each index is an integer from 0 to 5, drawn
            // separately for each rival.
            int randomTextureSet1 = UnityEngine.Random.Range(0, texturesArray.Length);
            int randomTextureSet2 = UnityEngine.Random.Range(0, texturesArray.Length);
            int randomTextureSet3 = UnityEngine.Random.Range(0, texturesArray.Length);

            if (randomTextureSet1 == 0)
            {
                // As in the other branches, this writes to an instance material owned by this
                // renderer, so other renderers with the same material asset keep their texture.
                AI1_MeshRenderer.material.mainTexture = JETMaterialCosmicBlue;
            }
            else if (randomTextureSet1 == 1)
            {
                AI1_MeshRenderer.material.mainTexture = JETMaterialEmerald;
            }
            else if (randomTextureSet1 == 2)
            {
                AI1_MeshRenderer.material.mainTexture = JETMaterialBlood;
            }
            else if (randomTextureSet1 == 3)
            {
                AI1_MeshRenderer.material.mainTexture = JETMaterialAmethyst;
            }
            else if (randomTextureSet1 == 4)
            {
                AI1_MeshRenderer.material.mainTexture = JETMaterialLapisLazuli;
            }
            else if (randomTextureSet1 == 5)
            {
                AI1_MeshRenderer.material.mainTexture = JETMaterialVolt;
            }



            // Rival 2's JET chain with its own index; a draw of 2 gives JETMaterialBlood.
            if (randomTextureSet2 == 0)
            {
                AI2_MeshRenderer.material.mainTexture = JETMaterialCosmicBlue;
            }
            else if (randomTextureSet2 == 1)
            {
                AI2_MeshRenderer.material.mainTexture = JETMaterialEmerald;
            }
            else if (randomTextureSet2 == 2)
            {
                AI2_MeshRenderer.material.mainTexture = JETMaterialBlood;
            }
            else if (randomTextureSet2 == 3)
            {
                AI2_MeshRenderer.material.mainTexture = JETMaterialAmethyst;
            }
            else if (randomTextureSet2 == 4)
            {
                AI2_MeshRenderer.material.mainTexture = JETMaterialLapisLazuli;
            }
            else if (randomTextureSet2 == 5)
            {
                AI2_MeshRenderer.material.mainTexture = JETMaterialVolt;
            }

            // Rival 3's JET chain. If no chapter flag is set, none of these branches run and all
            // three rivals keep their default textures.
            if (randomTextureSet3 == 0)
            {
                AI3_MeshRenderer.material.mainTexture = JETMaterialCosmicBlue;
            }
            else if (randomTextureSet3 == 1)
            {
                AI3_MeshRenderer.material.mainTexture = JETMaterialEmerald;
            }
            else if (randomTextureSet3 == 2)
            {
                AI3_MeshRenderer.material.mainTexture = JETMaterialBlood;
            }
            else if (randomTextureSet3 == 3)
            {
                AI3_MeshRenderer.material.mainTexture = JETMaterialAmethyst;
            }
            else if (randomTextureSet3 == 4)
            {
                AI3_MeshRenderer.material.mainTexture = JETMaterialLapisLazuli;
            }
            else if (randomTextureSet3 == 5)
            {
                AI3_MeshRenderer.material.mainTexture = JETMaterialVolt;
            }
        }
    }
}
