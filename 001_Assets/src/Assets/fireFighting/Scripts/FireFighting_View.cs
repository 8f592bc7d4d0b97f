/*
 * Relays a player id or a name to this object and all its children through BroadcastMessage,
 * calling getFightPlayerId or getPlayerName on any component that defines it.
 */
using System;
using haxe.lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class FireFighting_View : MonoBehaviour
{
	public FireFighting_View()
	{
	}

	public virtual void sendFightPlayerId(string _playerId)
	{
		this.BroadcastMessage("getFightPlayerId", _playerId);
	}

	public virtual void sendPlayerName(string _playerName)
	{
		this.BroadcastMessage("getPlayerName", _playerName);
	}

	public virtual void Main()
	{
		return;
	}
}
