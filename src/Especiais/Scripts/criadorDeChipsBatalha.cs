/*
 * During battle, spawns one disk at this object's position every 2 seconds, chosen by a roll from
 * 1 to 100.
 */
using UnityEngine;
using System.Collections;

public class criadorDeChipsBatalha : MonoBehaviour {
	public GameObject[] disks;
	public float rate;

	public int num;


	void OnEnable () {
		StartCoroutine("invokaDisk");
		rate = 1f;

	}

	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator invokaDisk()
	{
		rate = UnityEngine.Random.Range(1f,4f);

		num = UnityEngine.Random.Range(1,101);

		if(main.mainScript.entrouBatalha == true){
		
		// A roll of 95 to 100 gives a happy disk if humor is above 300, a sad disk if below 150,
		// and nothing in between. A roll of 51 to 94 gives disks[0], and 1 to 50 gives disks[1].
		if(num >94){
				if(main.pet.GetComponent<pet>().humor >300){
				Instantiate(main.mainScript.happyDiskPref, gameObject.transform.position, Quaternion.identity);
				}
				
				if(main.pet.GetComponent<pet>().humor <150){
					Instantiate(main.mainScript.sadDiskPref, gameObject.transform.position, Quaternion.identity);
				}
			}
			
			
			else if(num >50){
			Instantiate(disks[0], gameObject.transform.position, Quaternion.identity);
			}else
			Instantiate(disks[1], gameObject.transform.position, Quaternion.identity);
		}
		
		// Waits and restarts even outside battle, so spawning begins within 2 seconds of
		// entrouBatalha turning true.
		yield return new WaitForSeconds (2f);

		StartCoroutine ("invokaDisk");
	}
}
