/*
 * Networked component with empty Start and Update; it holds no state.
 */
using UnityEngine;
using UnityEngine.Networking;

public class NetworkScoreControl : NetworkBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
