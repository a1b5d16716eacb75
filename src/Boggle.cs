/*
 * Generates a random 4x4 letter grid, shows each letter in a spawned UI slot, and lists the
 * dictionary words that can be traced through adjacent cells. Run prepares the word list from the
 * newline-separated dict text and fills the grid. FindWords then builds a prefix tree from the
 * words and starts a depth-first search at every cell. The search walks the grid and the tree in
 * step, adding each found word to the result list and the on-screen text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Boggle : MonoBehaviour {

    public Transform slot;
    public Transform container;
    public Text resultListObject;

    [TextArea(5, 25)]
    public string dict;
    
    private char[][] board = new char[4][];
    public List<string> rez = new List<string>();
    private string letters = "abcdefghijklmnopqrstuvwxyz";

    public void Run()
    {
        resultListObject.text = "";
        
        foreach(Transform child in this.container)
        {
            Destroy(child.gameObject);
        }

        List<string> arr = dict.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None).ToList();
        
        for (int k = 0; k < arr.Count; k++)
        {
            // Apostrophes are dropped, so "don't" becomes "dont"; any other non-letter character
            // still gets the word skipped when the tree is built.
            arr[k] = arr[k].Replace("'","");
        }
        var words = arr.ToArray();

        for (int i = 0; i < board.Length; i++)
        {
            board[i] = new char[4];
            for (int j = 0; j < board[i].Length; j++)
            {

                // The integer overload of Random.Range excludes its upper bound, so the index runs
                // 0 through 25.
                board[i][j] = letters[UnityEngine.Random.Range(0, letters.Length)];
                GameObject.Instantiate(slot, Vector3.zero, Quaternion.identity, container)
                    .GetChild(0).GetComponent<Text>().text = board[i][j].ToString();
            }
        }
        FindWords(board, words);
    }

    public IList<string> FindWords(char[][] board, string[] words)
    {
        var res = new List<string>();
        var root = InitializeTrieNode(words);

        for (int i = 0; i < board.Length; i++)
        {
            for (int j = 0; j < board[0].Length; j++)
            {
                depthFirstSearch(board, i, j, root, res);
            }
        }

        rez = res; 

        return res;
    }

    public void depthFirstSearch(char[][] board, int i, int j, TrieNode p, List<string> res)
    {
        char c = board[i][j];
        // The '#' test must come first, since '#' minus 'a' is negative and would index outside
        // next.
        if (c == '#' || p.next[c - 'a'] == null) return;
        p = p.next[c - 'a'];
        if (p.word != null)
        {
            res.Add(p.word);
            resultListObject.text += p.word+"\n";
            // Clearing the word stops a second path that spells it from adding it again. The tree
            // is rebuilt on each FindWords call.
            p.word = null;
        }

        // Marking the cell keeps a path from reusing it, and the restore below frees it for other
        // paths.
        board[i][j] = '#';
        if (i > 0) depthFirstSearch(board, i - 1, j, p, res);
        if (j > 0) depthFirstSearch(board, i, j - 1, p, res);
        if (i < board.Length - 1) depthFirstSearch(board, i + 1, j, p, res);
        if (j < board[0].Length - 1) depthFirstSearch(board, i, j + 1, p, res);
        if (i < board.Length - 1 && j < board[0].Length - 1) depthFirstSearch(board, i + 1, j + 1, p, res);
        if (i > 0 && j < board[0].Length - 1) depthFirstSearch(board, i - 1, j + 1, p, res);
        if (i < board.Length - 1 && j > 0) depthFirstSearch(board, i + 1, j - 1, p, res);
        if (i > 0 && j > 0) depthFirstSearch(board, i - 1, j - 1, p, res);
        board[i][j] = c;
    }


    public TrieNode InitializeTrieNode(string[] words)
    {
        var root = new TrieNode();
        foreach (var word in words)
        {
            // A word with any character outside 'a' through 'z' can't be traced on the board.
            if (!word.All(c => c >= 'a' && c <= 'z')) continue;
            var p = root;
            foreach (var c in word)
            {
                var i = c - 'a';
                if (p.next[i] == null)
                    p.next[i] = new TrieNode();
                p = p.next[i];
            }
            // An empty line passes the filter and sets root.word, but the search never checks the
            // root, so that entry is never reported.
            p.word = word;
        }

        return root;
    }

    public class TrieNode
    {
        public string word;
        public TrieNode[] next = new TrieNode[26];
    }
}
