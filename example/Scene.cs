// Does the engine's part: loads the scene's objects, calls Awake and Start and prints what they did.
using System;
using System.Linq;
using System.Reflection;
using FishNet;
using UnityEngine;

public static class Scene
{
    /// <summary>
    /// These flags let Set and Call reach private instance fields and methods, as the engine does
    /// for serialized fields and for Awake and Start.
    /// </summary>
    const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

    public static void Main(string[] args)
    {
        Board board = new GameObject("Board").AddComponent<Board>();
        // Fields are set before Awake, in the same order the engine uses when it loads serialized
        // values.
        Set(board, "_tilePrefab", new GameObject("Tile").AddComponent<Tile>());
        // The first argument, such as "90", is parsed into Roatation, and the value defaults to 0
        // when no argument is given.
        Set(board, "Roatation", args.Length > 0 ? float.Parse(args[0]) : 0f);
        Call(board, "Awake");
        Call(board, "Start");
        // The test's count of 64 spawned objects holds only if this second call spawns nothing
        // more.
        Call(board, "Start"); // the second client's Board asks too
        foreach (GameObject obj in InstanceFinder.ServerManager.Spawned)
        {
            // Every spawned object is expected to carry a Tile, because a missing one gives null
            // and the next line then throws.
            Tile tile = obj.GetComponent<Tile>();
            Vector3 position = obj.transform.position;
            // Each neighbour prints as side and name, e.g. "SL Tile 0 6".
            string sides = string.Join(", ", tile.adjacent.Select(side => $"{side.Key} {side.Value.name}"));
            // Only x and z are printed, each to two decimals.
            Console.WriteLine($"{tile.name} type {tile.type} at {position.x:F2} {position.z:F2}: {sides}");
        }

        for (int player = 1; player <= 2; player++)
        {
            // The connection is opened before CameraSwitch.Start runs, so the client count is 1
            // for player 1 and 2 for player 2.
            InstanceFinder.ClientManager.StartConnection();
            CameraSwitch cameraSwitch = new GameObject("CameraSwitch").AddComponent<CameraSwitch>();
            GameObject cam1 = new GameObject("Camera 1"), cam2 = new GameObject("Camera 2");
            cam1.SetActive(false);
            cam2.SetActive(false);
            Set(cameraSwitch, "cam1", cam1);
            Set(cameraSwitch, "cam2", cam2);
            Call(cameraSwitch, "Start");
            // When cam1 is still inactive, cam2's name is printed, even if neither camera was
            // switched on.
            Console.WriteLine($"Player {player} sees {(cam1.activeSelf ? cam1 : cam2).name}");
        }
    }

    /// <summary>
    /// A field name that is not found makes GetField return null, so SetValue then throws
    /// NullReferenceException.
    /// </summary>
    static void Set(object target, string field, object value) => target.GetType().GetField(field, Members).SetValue(target, value);

    /// <summary>
    /// Because no arguments are passed, only parameterless methods can be called.
    /// </summary>
    static void Call(object target, string method) => target.GetType().GetMethod(method, Members).Invoke(target, null);
}
