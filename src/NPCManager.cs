/*
 * Carries only the static temVisita flag, with no behaviour of its own.
 */
using UnityEngine;

public class NPCManager : MonoBehaviour {

    public static bool temVisita;
}
