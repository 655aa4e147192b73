/*
 * Keeps one LevelSetter alive across scene loads and holds chapter and level toggles that are set
 * in the Unity inspector.
 */
using UnityEngine;

public class LevelSetter : MonoBehaviour

{
     public static LevelSetter levelSetter = null;

	/// <summary>
	/// The first LevelSetter whose Start runs stores itself here; later copies compare against it.
	/// </summary>
	public static LevelSetter levelSetterInstance;


	/// <summary>
	/// Headers only group these public serialized flags in the inspector.
	/// </summary>
	[Header("Set Chapters")]
    public bool SetCh1;
    public bool SetCh2;
    public bool SetCh3;
    public bool SetCh4;


    [Header("Set Chapter 1 levels")]
    public bool SetCh1L1;
    public bool SetCh1L2;
    public bool SetCh1L3;
    public bool SetCh1L4;
    public bool SetCh1L5;
    public bool SetCh1L6;
    
  
    [Header("Set Chapter 2 levels")]
    public bool SetCh2L1;
    public bool SetCh2L2;
    public bool SetCh2L3;
    public bool SetCh2L4;
    public bool SetCh2L5;
    public bool SetCh2L6;
  
   
    [Header("Set Chapter 3 levels")]
    public bool SetCh3L1;
    public bool SetCh3L2;
    public bool SetCh3L3;
    public bool SetCh3L4;
    public bool SetCh3L5;
    public bool SetCh3L6;
   
    
    [Header("Set Chapter 4 levels")]
    public bool SetCh4L1;
    public bool SetCh4L2;
    public bool SetCh4L3;
    public bool SetCh4L4;
    public bool SetCh4L5;
    public bool SetCh4L6;


    void  Start()
    {

		if (levelSetterInstance == null) { //Setting instance

			levelSetterInstance = this; 

		} else if (levelSetterInstance != this){ //Destroying duplicate instances


			// Destroy takes effect at the end of the frame, so the rest of Start still runs for
			// this copy.
			Destroy(gameObject);    
		}

		// Keeps this object when a new scene loads.
		DontDestroyOnLoad(this);
    }

}
