/*
 * Static helper that hands a GameObject to FishNet's server manager to spawn.
 */
using FishNet;
using FishNet.Object;
using UnityEngine;

public class BootstrapNetworkManager : NetworkBehaviour
{
    public static void SpawnObj(GameObject obj)
    {
        InstanceFinder.ServerManager.Spawn(obj);
    }
}
