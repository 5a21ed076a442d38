// Replacement for the bitmap-font text plug-in on the score counter: ProcessString takes the
// string, UpdateMesh shows it (here on the object's GUIText, which the host prints).
using UnityEngine;

[RequireComponent(typeof(GUIText))]
public class BitmapFontText : MonoBehaviour
{
	string pending = "";

	public void ProcessString(string text) { pending = text; }

	public void UpdateMesh() { guiText.text = pending; }
}
