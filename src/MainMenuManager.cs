/*
 * Reports the lobby size as the number of client connections FishNet's client manager holds.
 */
using FishNet;
using UnityEngine;

public class MainMenuManager : MonoBehaviour
{
    public static int GetLobbyCount()
    {
        return InstanceFinder.ClientManager.Clients.Count;
    }
}
