using UnityEngine;
using System.Globalization;
using System.Text.RegularExpressions;

/// <summary>
/// Receives setText and shows the string on this object's GUIText. A Color added to a string
/// leaves its string form, "RGBA(r, g, b, a)", in the text; those markers are taken out, and each
/// one colours the run of text after it.
/// </summary>
[RequireComponent(typeof(GUIText))]
public class textShow : MonoBehaviour {

	public string[] runs;
	public Color[] colors;
	
	static Regex marker = new Regex(@"RGBA\(([-\d.]+), ([-\d.]+), ([-\d.]+), ([-\d.]+)\)");

	void setText (string text) {
		string[] parts = marker.Split(text);
		// Split keeps the four captured numbers after each run, so runs sit five entries apart.
		int count = (parts.Length + 4) / 5;
		runs = new string[count];
		colors = new Color[count];
		Color current = guiText.material.color;
		for (int i = 0; i < count; i++) {
			if (i > 0) {
				current = new Color(F(parts[i*5-4]), F(parts[i*5-3]), F(parts[i*5-2]), F(parts[i*5-1]));
			}
			runs[i] = parts[i*5];
			colors[i] = current;
		}
		// The first run that holds text gives the label its colour.
		for (int i = count - 1; i >= 0; i--) {
			if (runs[i].Length > 0) guiText.material.color = colors[i];
		}
		guiText.text = string.Concat(runs);
	}
	
	static float F (string s) {
		return float.Parse(s, CultureInfo.InvariantCulture);
	}
}
