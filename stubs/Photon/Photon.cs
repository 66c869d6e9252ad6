// Stand-in for Photon Unity Networking (PUN) and its server. Not PUN: offline mode makes a
// one-player room; online, a server is played in this process (lobby, room list, rooms this
// process made), and a second player never arrives. RPCs run at once on this client.
// See shared/DESIGN.md.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Photon
{
	public class MonoBehaviour : UnityEngine.MonoBehaviour
	{
		public PhotonView photonView { get { return GetComponent<PhotonView>(); } }
	}

	/// <summary>The callbacks PUN sends, by name, to every script of the scene in the next frame.</summary>
	public static class Pun
	{
		static readonly List<Action> pending = new List<Action>();
		internal static void Send(string callback) { pending.Add(() => Engine.CallOnScene(callback)); }
		/// <summary>Online: the request reaches the in-process server in the next frame (server), and
		/// its answer reaches this client in the frame after (client: sets the state, names the callback).</summary>
		internal static void Answer(Action server, Func<string> client)
		{
			pending.Add(() => { server?.Invoke(); pending.Add(() => { string callback = client(); if (callback != null) Engine.CallOnScene(callback); }); });
		}
		public static void DeliverCallbacks()
		{
			Action[] now = pending.ToArray();
			pending.Clear();
			foreach (Action step in now) step();
		}
		/// <summary>Back to a new client: offline off, not connected, no rooms.</summary>
		public static void Reset()
		{
			pending.Clear();
			PhotonNetwork.Reset();
		}
	}
}

namespace ExitGames.Client.Photon
{
	public class Hashtable : Dictionary<object, object> { }
}

[AttributeUsage(AttributeTargets.Method)]
public sealed class PunRPC : Attribute { }

public enum PhotonTargets { All, Others, MasterClient, AllBuffered }

public class PhotonView : Behaviour
{
	/// <summary>Runs the [PunRPC] method of that name on every script of this object: at once
	/// for All, AllBuffered and MasterClient (this client is the master), for no one on Others.</summary>
	public void RPC(string methodName, PhotonTargets target, params object[] parameters)
	{
		if (target == PhotonTargets.Others) return;
		bool found = false;
		foreach (Component c in gameObject.components.ToArray())
		{
			if (!(c is UnityEngine.MonoBehaviour) || c.destroyed) continue;
			MethodInfo m = Engine.Match(Engine.Methods(c.GetType(), methodName).Where(x => x.IsDefined(typeof(PunRPC))), parameters);
			if (m == null) continue;
			found = true;
			Engine.Run(m, c, parameters);
		}
		if (!found) Engine.Print("[error] RPC method '" + methodName + "' not found");
	}
}

public class RoomOptions
{
	public bool isVisible = true;
	public bool isOpen = true;
	public byte maxPlayers;
}

public class RoomInfo
{
	public string name { get; internal set; }
	public int playerCount { get; internal set; }
	public byte maxPlayers { get; internal set; }
	public bool open { get; internal set; }
	public bool visible { get; internal set; }
}

public class Room : RoomInfo { }

public class PhotonPlayer { }

public class PhotonStream
{
	readonly Queue<object> data = new Queue<object>();
	public PhotonStream(bool write) { isWriting = write; }
	public bool isWriting { get; }
	public void SendNext(object obj) { data.Enqueue(obj); }
	public object ReceiveNext() { return data.Dequeue(); }
}

public class PhotonMessageInfo { }

public static class PhotonNetwork
{
	static readonly List<Room> rooms = new List<Room>();
	static bool connected;
	static bool master;

	public static bool offlineMode;
	public static string playerName = "";
	public static int sendRate = 20;
	public static int sendRateOnSerialize = 10;
	public static bool insideLobby { get; private set; }
	public static Room room { get; private set; }
	public static bool inRoom { get { return room != null; } }
	public static bool isMasterClient { get { return offlineMode || (inRoom && master); } }
	public static bool isNonMasterClientInRoom { get { return inRoom && !isMasterClient; } }

	internal static void Reset()
	{
		rooms.Clear();
		connected = false;
		insideLobby = false;
		room = null;
		offlineMode = false;
		playerName = "";
	}

	/// <summary>Connects to the in-process server and joins its lobby: insideLobby and OnJoinedLobby
	/// come with the server's answer. As in PUN, only a disconnected client can connect, and doing so
	/// ends offline mode and its room.</summary>
	public static bool ConnectUsingSettings(string gameVersion)
	{
		if (connected) return false;
		if (offlineMode) { offlineMode = false; room = null; }
		connected = true;
		Photon.Pun.Answer(null, () => { if (!connected) return null; insideLobby = true; return "OnJoinedLobby"; });
		return true;
	}

	public static RoomInfo[] GetRoomList()
	{
		return offlineMode || !insideLobby ? new RoomInfo[0] : rooms.Where(r => r.visible && r.open).ToArray();
	}

	public static bool CreateRoom(string roomName, RoomOptions roomOptions, object typedLobby)
	{
		// As in PUN, matchmaking online needs a connected client that is not in a room.
		if (!offlineMode && (!connected || inRoom)) return false;
		var made = new Room { name = roomName, maxPlayers = roomOptions?.maxPlayers ?? 0, open = roomOptions?.isOpen ?? true, visible = roomOptions?.isVisible ?? true };
		if (offlineMode) { Join(made, true); Photon.Pun.Send("OnJoinedRoom"); }
		else Photon.Pun.Answer(() => rooms.Add(made), () => { if (connected) return Join(made, true); rooms.Remove(made); return null; });
		return true;
	}

	/// <summary>Joins an open room with a free place, or sends OnPhotonRandomJoinFailed.</summary>
	public static bool JoinRandomRoom()
	{
		if (offlineMode) return CreateRoom("", new RoomOptions(), null);
		if (!connected || inRoom) return false;
		Photon.Pun.Answer(null, () =>
		{
			Room free = rooms.FirstOrDefault(r => r.open && (r.maxPlayers == 0 || r.playerCount < r.maxPlayers));
			return !connected ? null : free == null ? "OnPhotonRandomJoinFailed" : Join(free, false);
		});
		return true;
	}

	static string Join(Room joined, bool asMaster)
	{
		LeaveRoom();
		room = joined;
		room.playerCount++;
		master = asMaster;
		insideLobby = false;
		return "OnJoinedRoom";
	}

	static void LeaveRoom()
	{
		if (room == null) return;
		room.playerCount--;
		if (room.playerCount == 0) rooms.Remove(room);
		room = null;
	}

	public static void Disconnect()
	{
		LeaveRoom();
		connected = false;
		insideLobby = false;
	}
}
