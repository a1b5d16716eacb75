/*
 * Checks the Boggle component on the in-memory stubs: one test searches fixed boards directly, the
 * other deals boards through Run and compares the tiles, the found words and the result text.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BoggleTests
{
    // The same board and its transpose: every move, diagonals too, maps onto one of the other.
    [Theory]
    [InlineData("abc", "dea")]
    [InlineData("ad", "be", "ca")]
    public void FindWordsTracesNeighboursOnceEach(params string[] rows)
    {
        var board = rows.Select(r => r.ToCharArray()).ToArray();
        // bab needs the board's single b twice, d and c never touch, and Ab differs in case from
        // the tile a, so none of these may be found.
        var words = new[] { "abc", "ad", "ae", "ba", "ec", "ce", "bd", "ea", "bab", "dc", "Ab" };

        var found = Scene.Build().FindWords(board, words);

        Assert.Equal(new[] { "abc", "ad", "ae", "ba", "bd", "ce", "ea", "ec" }, found.Order());
        // The search must leave the board's letters as it found them.
        Assert.Equal(rows, board.Select(r => new string(r)));
    }

    [Fact]
    public void RunDealsANewBoardAndListsItsWords()
    {
        var boggle = Scene.Build();
        // CRLF and LF line ends mixed: either may come, whatever the platform's own.
        boggle.dict = string.Join("\n", "abcdefghijklmnopqrstuvwxyz".Select((c, k) => c + (k % 2 == 0 ? "'\r" : "'")));
        var drawn = new HashSet<string>();
        List<string> tiles = null;
        for (var run = 0; run < 100; run++)
        {
            boggle.Run();
            tiles = boggle.container.Cast<Transform>().Select(t => t.GetChild(0).GetComponent<Text>().text).ToList();
            drawn.UnionWith(tiles);
        }

        Assert.Equal(16, tiles.Count);
        var letters = tiles.Distinct().ToList();
        // The asserts expect the found words as the distinct tile letters, in tile order and with
        // no apostrophe or CR.
        Assert.Equal(letters, boggle.rez);
        Assert.Equal(string.Concat(letters.Select(l => l + "\n")), boggle.resultListObject.text);
        // Over 100 random deals, every one of the 26 letters has to turn up on some tile.
        Assert.Equal(26, drawn.Count);
    }
}
