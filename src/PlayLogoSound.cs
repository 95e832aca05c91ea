/*
 * Has an empty Awake and adds no behaviour to its object.
 */
using UnityEngine;

public class PlayLogoSound : MonoBehaviour {

	void Awake(){}
}
