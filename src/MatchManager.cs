/*
 * Keeps one static PlayerDeath list that all callers share. Finished and GetFinished check for
 * exactly two entries. Winner removes the given entry, and Winner and GetWinner then check whether
 * exactly one remains.
 */
using UnityEngine;
using UnityEngine.Networking;
using System.Collections.Generic;


public class MatchManager : NetworkBehaviour
{

	public static List<PlayerDeath>players = new List<PlayerDeath>();


	public static void AddPlayer(PlayerDeath player)
	{
		players.Add(player);
	}

	public static bool Finished(PlayerDeath player)
	{
		
		if (players.Count == 2)
		{
			return true;
		}
		return false;
	}

	public static PlayerDeath GetFinished()
	{
		if (players.Count != 2)
		{
			return null;
		}
		return players[0];
	}


	public static bool Winner(PlayerDeath player)
	{
		players.Remove(player);
		if (players.Count == 1)
		{
			return true;
		}
		return false;
	}

	public static PlayerDeath GetWinner()
	{
		if (players.Count != 1)
		{
			return null;
		}
		return players[0];
	}

}
