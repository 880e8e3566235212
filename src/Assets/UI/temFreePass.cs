using UnityEngine;

/// <summary>
/// Checked every frame, so the label clears as soon as the flag becomes 1.
/// </summary>
public class temFreePass : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.GetInt("freePass") == 1) {
			gameObject.GetComponent<UnityEngine.UI.Text> ().text = string.Empty;
		}
	}
}
