/*
 * An empty script: enabling or disabling it changes only its flag.
 */
using UnityEngine;

public class Attackers : MonoBehaviour {

}
