using UnityEngine;

public class doubleTapOpenBag : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The hint is removed after the double tap, during the vaiLutarComMugendramon fight, or
		// when idade is not 6 or 7. main.pet must exist here.
		if(PlayerPrefs.GetInt("doubleTapApertou") == 1 || PlayerPrefs.GetInt("vaiLutarComMugendramon") == 1)
		{
			Destroy(this.gameObject);
		}
		if(main.pet.GetComponent<pet>().idade !=  6 && main.pet.GetComponent<pet>().idade != 7)
		{
			Destroy(this.gameObject);
		}
	
	}
	
	// Update is called once per frame
	void Update () {
		if(PlayerPrefs.GetInt("doubleTapApertou") == 1)
		{
			Destroy(this.gameObject);
		}
	
	}
}
