/*
 * A board tile keeps its type and a map from side names to neighbouring tiles, and linking one
 * side can link the neighbour back through the opposite side.
 */
using System.Collections.Generic;
using UnityEngine;

public class Tile : MonoBehaviour
{
    public Dictionary<string, Tile> adjacent = new Dictionary<string, Tile>();
    public int type;
    static Dictionary<string, string> opposite = new Dictionary<string, string>
    {
        {"L", "R"}, {"R", "L"}, {"SL", "NR"}, {"NR", "SL"}, {"SR", "NL"}, {"NL", "SR"}
    };

    public void SetAdjacency(string side, Tile tile, bool linkBack)
    {
        adjacent[side] = tile;
        if (linkBack)
        {
            // Passing false stops the recursion after one step: A.SetAdjacency("NR", B, true) sets
            // A's NR to B, then B's SL to A. A side missing from opposite throws
            // KeyNotFoundException.
            tile.SetAdjacency(opposite[side], this, false);
        }
    }

    public void SetType(int type)
    {
        this.type = type;
    }
}
