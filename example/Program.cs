// The start: does the editor's part of a scene for Boggle, then presses Run, again on each Enter.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

var boggle = Scene.Build();
boggle.dict = File.ReadAllText(args[0]);
do
{
    boggle.Run();
    var column = 0;
    foreach (Transform tile in boggle.container)
        Console.Write(tile.GetChild(0).GetComponent<Text>().text + (++column % 4 == 0 ? "\n" : ""));
    Console.WriteLine(boggle.resultListObject.text);
} while (Console.ReadLine() != null);

public static class Scene
{
    // The slot is a tile whose first child holds a Text; its copies go into the container.
    public static Boggle Build()
    {
        var slot = new GameObject().transform;
        new GameObject().AddComponent<Text>().transform.SetParent(slot);
        var boggle = new GameObject().AddComponent<Boggle>();
        boggle.slot = slot;
        boggle.container = new GameObject().transform;
        boggle.resultListObject = new GameObject().AddComponent<Text>();
        return boggle;
    }
}
