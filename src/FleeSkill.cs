/*
 * Tapping sets the static correu flag and destroys this object; it also removes itself whenever
 * main.mainScript.entrouBatalha is false.
 */
using UnityEngine;

public class FleeSkill : MonoBehaviour {

    public static FleeSkill singleton;
    public static bool correu;

    void Awake () {
        singleton = this;
    }

    void FixedUpdate () {
        if (main.mainScript.entrouBatalha == false) {
            Destroy(gameObject);
        }
    }

    void OnMouseDown () {
        correu = true;
        Destroy(gameObject);
    }
}
