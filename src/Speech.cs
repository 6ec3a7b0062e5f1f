/*
 * Serializable data for one dialog line: speaker name, text edited in a 3 to 10 line box, and a
 * sprite.
 */
using UnityEngine;

[System.Serializable]
public class Speech
{

  public string name;

  [TextArea(3, 10)]
  public string text;

  public Sprite image;
}
