/*
 * Builds an 8 by 8 board of staggered tiles. Start sends a server RPC that runs once on the server
 * and then broadcasts an observers RPC. That RPC creates each tile, spawns it through
 * BootstrapNetworkManager, rotates it about the board origin, links it to its neighbours and sets
 * its type from defaultTypes. Awake must fill defaultTypes before any tile reads it.
 */
using System.Collections.Generic;
using UnityEngine;
using FishNet.Object;
using FishNet;
using Unity.VisualScripting;
using FishNet.Connection;
using Unity.VisualScripting;
using FishNet.Connection;
using FishNet.Object;
using System; 
using System.Collections.Generic; 
using UnityEngine; 
using Object = UnityEngine.Object; 
using Unity.VisualScripting; 
using FishNet; 
using FishNet.Object; 

public class Board : NetworkBehaviour
{
    [SerializeField] private Tile _tilePrefab;
    [SerializeField] private Vector3 input; 
    [SerializeField] private float Roatation =0;
    /// <summary>
    /// Type table indexed as [z][x], with eight rows of eight values.
    /// </summary>
    List<List<int>> defaultTypes;
    /// <summary>
    /// This flag is only checked on the server, so repeated requests do not build a second board.
    /// </summary>
    bool generated;
    void Start()
    {
        GenerateBoard();
    }

    public override void Awake()
    {
        base.Awake();
        defaultTypes = new List<List<int>>
        {
            new List<int>{0,0,1,1,1,1,1,0},
            new List<int>{0,1,1,0,0,0,1,0},
            new List<int>{0,1,0,1,0,0,1,0},
            new List<int>{1,0,0,2,0,0,1,0},
            new List<int>{1,0,0,0,3,0,1,0},
            new List<int>{1,0,0,0,1,0,1,0},
            new List<int>{0,1,0,0,0,1,1,0},
            new List<int>{0,1,1,1,1,1,1,0}
        };
    }

    void GenerateBoard()
    {
        Debug.Log("GEN 1");
        GenerateServer(); 
    }

    void Update()
    {
        
    }

    /// <summary>
    /// There is no bounds check, so z and x must be in the range 0 to 7.
    /// </summary>
    private int CheckType(int z, int x)
    {
        return defaultTypes[z][x];
    }

    [ServerRpc(RequireOwnership = false)]
    void GenerateServer()
    {
        Debug.Log("GEN 2");
        // Each client asks; build once.
        if (generated) return;
        generated = true;
        GenerateObserver();
    }
    
    [ObserversRpc]
    void GenerateObserver()
    {
        Debug.Log("GEN 3");

        Vector3 offset = transform.position + input;
        Vector3 position = input;

        List<Tile> lastRow = new List<Tile>();


        for (int z = 0; z < 8; z++)
        {
            float rowOffset = 0.875f;


            List<Tile> row = new List<Tile>();

            for (int x = 0; x < 8; x++)
            {
                // Odd rows are shifted by half a tile, so z=1, x=2 gives 2.5 while z=2, x=2 gives
                // 2.
                float positionX = (z % 2) / 2f + x;

                // Rows are 0.875 apart along z, so z=3 sits 2.625 past offset.z.
                position.Set(offset.x + positionX, offset.y, (rowOffset * z) + offset.z);
                Tile tile = Instantiate(_tilePrefab, position, Quaternion.identity);
                BootstrapNetworkManager.SpawnObj(tile.GameObject());
                // Rotating about offset turns the whole grid as one piece by the same angle.
                tile.transform.RotateAround(offset, Vector3.up, Roatation);
                tile.name = $"Tile {x} {z}";


                row.Add(tile);

                if (z > 0)
                {
                    // For odd rows shift is 0, for even rows -1, so the previous row index is x or
                    // x-1 for SL and x+1 or x for SR, following the half-tile stagger.
                    int shift = (z % 2) - 1;
                    // On even rows x=0 has no SL neighbour, and this check keeps the index from
                    // becoming -1.
                    if (shift == 0 || x > 0)
                    {
                        tile.SetAdjacency("SL", lastRow[shift + x], true);
                    }
                    // On odd rows x=7 would read index 8, so SR is skipped there.
                    if (shift == -1 || x < 7)
                    {
                        tile.SetAdjacency("SR", lastRow[shift + 1 + x], true);
                    }
                }

                if (x > 0)
                {
                    tile.SetAdjacency("L", row[x - 1], true);

                }

                tile.SetType(CheckType(z, x));
            }
            // lastRow then holds only the row just built, which the next row links to.
            lastRow.Clear();
            lastRow.AddRange(row);
        }
    }
}
