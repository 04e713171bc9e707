// Stand-in for 2D Toolkit's text mesh: Commit writes the text instead of drawing it.
using System;
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour {
	public string text;
	public void Commit() { Console.WriteLine(name + ": " + text); }
}
