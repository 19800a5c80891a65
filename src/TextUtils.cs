/*
 * Wraps text in a rich-text color tag built from the color's RGBA bytes in uppercase hex.
 */
using UnityEngine;

public static class TextUtils
{
	public static string ColoredText(string text, Color color)
	{
		Color32 color32 = (Color32) color;
		return "<color=#"+ color32.r.ToString("X2") + color32.g.ToString("X2") + color32.b.ToString("X2") + color32.a.ToString("X2") + ">" + text + "</color>";
	}
}
