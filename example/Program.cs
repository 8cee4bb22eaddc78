/*
 * Runs one shop screen, buy or sell, in the console. It builds a ShopScene and prints the money,
 * the free storage, each storage row and the numbered goods. It then feeds each input line to the
 * scene as one frame and prints the panel after it. The loop ends at the end of input or once the
 * back button has set scene.left.
 */
using System;

/// <summary>
/// The start: plays the shop scene's buy or sell screen in the console, one line of input a frame.
/// </summary>
public class Program
{
    public static int Main(string[] args)
    {
        // Exactly one argument, buy or sell, is accepted; anything else prints the usage and exits
        // with code 1.
        if (args.Length != 1 || (args[0] != "buy" && args[0] != "sell"))
        {
            Console.WriteLine("usage: dotnet run --project example -- buy|sell");
            Console.WriteLine("then one line a frame: a number picks that good, max clicks Max, the letters A, D and Q are the keys held");
            return 1;
        }
        // The item names are Chinese text, so the console needs UTF-8 to print them.
        Console.OutputEncoding = System.Text.Encoding.UTF8;
        ShopScene scene = new ShopScene(args[0] == "sell");

        Console.WriteLine("money {0}, free storage {1}", GameData.GetInstance().Money, GameData.GetInstance().StorageFree);
        Console.WriteLine("storage:");
        foreach (var row in scene.rows)
        {
            Console.WriteLine("  {0} | number {1} | space {2} | average {3} | picture {4}", ShopScene.TextOf(row, "itemName"),
                ShopScene.TextOf(row, "number"), ShopScene.TextOf(row, "spacetext"), ShopScene.TextOf(row, "goumaijunjiatext"), ShopScene.PictureOf(row, "image"));
        }
        Console.WriteLine(scene.sell ? "to sell:" : "to buy:");
        for (int i = 0; i < scene.goods.Count; i++)
        {
            // Goods are numbered from 1, matching Frame, which takes the parsed number minus one
            // as the index.
            Console.WriteLine("  {0} {1}", i + 1, scene.goods[i].itemName);
        }
        Console.WriteLine(ShopScene.TextOf(scene.parts, "junjiaShuomingText"));
        Console.WriteLine(scene.Describe());

        string line;
        // left is tested before reading, so no line is read after leaving; ReadLine gives null at
        // the end of input.
        while (!scene.left && (line = Console.ReadLine()) != null)
        {
            try
            {
                // Trimming lets " 2 " parse as a number and " max " match max.
                scene.Frame(line.Trim());
            }
            catch (Exception e)
            {
                // Unity logs what a script throws and goes on with the next frame.
                Console.WriteLine("script error: " + e.Message);
            }
            // Once left is set, the panel is not described again.
            Console.WriteLine(scene.left ? "back: leaving the shop" : scene.Describe());
        }
        return 0;
    }
}
