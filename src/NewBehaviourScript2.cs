/*
 * Only holds one inspector-assigned object reference, po.
 */
using UnityEngine;

public class NewBehaviourScript2 : MonoBehaviour {
 
 public GameObject po;
}
