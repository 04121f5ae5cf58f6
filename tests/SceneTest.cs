using System;
using System.IO;
using FishNet;
using Xunit;

public class SceneTest
{
    [Fact]
    public void StartLaysTurnedLinkedBoardAndPicksEachPlayersCamera()
    {
        StringWriter output = new StringWriter();
        // Everything the scene prints goes into output so it can be checked.
        Console.SetOut(output);
        // "90" becomes the board's Roatation.
        Scene.Main(new[] { "90" });
        string printed = output.ToString();
        // Each expected line gives the tile name, type, x and z, then its neighbours in the order
        // they were linked.
        Assert.Contains("Tile 7 0 type 0 at 0.00 -7.00: L Tile 6 0, NL Tile 6 1, NR Tile 7 1\n", printed);
        Assert.Contains("Tile 0 7 type 0 at 6.12 -0.50: SL Tile 0 6, SR Tile 1 6, R Tile 1 7\n", printed);
        Assert.Contains("Tile 7 7 type 0 at 6.12 -7.50: SL Tile 7 6, L Tile 6 7\n", printed);
        Assert.Contains("Tile 2 1 type 1 at 0.88 -2.50: SL Tile 2 0, SR Tile 3 0, L Tile 1 1, R Tile 3 1, NL Tile 2 2, NR Tile 3 2\n", printed);
        Assert.Contains("Tile 3 3 type 2 ", printed);
        // Spawned is static and never cleared, so the count includes every spawn in this process.
        Assert.Equal(64, InstanceFinder.ServerManager.Spawned.Count);
        // The camera lines print last, one for each player in order.
        Assert.EndsWith("Player 1 sees Camera 1\nPlayer 2 sees Camera 2\n", printed);
    }
}
