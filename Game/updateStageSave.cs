/*
 * Writes the buffered preference data to storage when the application quits or when SaveDataFlush
 * runs.
 */
using UnityEngine;

public class updateStageSave : MonoBehaviour {
	
	
	void OnApplicationQuit() {
		PreviewLabs.PlayerPrefs.Flush();
    }
	
	void SaveDataFlush () {
		
		// flush plugin
		PreviewLabs.PlayerPrefs.Flush();
		
		
	}
}
