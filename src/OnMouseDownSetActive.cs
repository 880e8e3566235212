/*
 * Switches one target object on, off, or to its opposite state when this object's collider is
 * clicked. When noStart is set, the on/off choice is also applied once at Start. Clicking the
 * object named abreMenu records a PlayerPrefs flag.
 */
using UnityEngine;

public class OnMouseDownSetActive : MonoBehaviour {


    public GameObject objeto;
    public bool setActiveTrue, setActiveFalse, trigger, noStart;



    // Use this for initialization
    void Start() {

        if (noStart) {
            if (setActiveTrue && objeto != null) {
                objeto.gameObject.SetActive(true);
            }

            if (setActiveFalse && objeto != null) {
                objeto.gameObject.SetActive(false);
            }
        }

    }

    // Update is called once per frame
    void Update() {

    }

    /// <summary>
    /// Steps run in order and later ones win. With both flags set, the target ends inactive. With
    /// setActiveTrue plus trigger, it is switched on and then toggled back off.
    /// </summary>
    void OnMouseDown() {

        if (setActiveTrue && objeto != null) {
            objeto.gameObject.SetActive(true);
        }

        if (setActiveFalse && objeto != null) {
            objeto.gameObject.SetActive(false);
        }

        if (trigger) {

            if (objeto.gameObject.activeInHierarchy) {
                objeto.gameObject.SetActive(false);
            }
            else {
                objeto.gameObject.SetActive(true);
            }


        }

        if (this.gameObject.name == "abreMenu") {
            PlayerPrefs.SetInt("doubleTapApertou", 1);
        }
    }
}
