// Stand-in for the Unity engine's networking (UnityEngine.Networking): this process is the host of
// the match. isServer, isClient, isLocalPlayer and hasAuthority are set by the scene builder for each
// player object; [Command], [ClientRpc] and [SyncVar] are plain attributes, so a call runs here at once.
using System;
using UnityEngine.UI;

namespace UnityEngine.Networking
{
    public class NetworkBehaviour : MonoBehaviour
    {
        public bool isServer { get; set; }
        public bool isClient { get; set; }
        public bool isLocalPlayer { get; set; }
        public bool hasAuthority { get; set; }
    }

    public class NetworkIdentity : MonoBehaviour { }
    public class NetworkManager : MonoBehaviour { }
    public class NetworkLobbyPlayer : NetworkBehaviour { }

    public class NetworkLobbyManager : NetworkManager
    {
        public NetworkLobbyPlayer[] lobbySlots = new NetworkLobbyPlayer[0];
    }

    [AttributeUsage(AttributeTargets.Method)] public sealed class CommandAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Method)] public sealed class ClientRpcAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Method)] public sealed class ServerAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Method)] public sealed class ClientAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class SyncVarAttribute : Attribute { public string hook; }
}

namespace UnityEngine.Networking.Match
{
    public class MatchInfo { }
}
