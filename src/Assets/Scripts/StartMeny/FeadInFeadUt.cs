/*
 * Only holds an Inspector-assigned EMTransition reference; it has no behaviour.
 */
using UnityEngine;

public class FeadInFeadUt : MonoBehaviour
{
	public EMTransition transition;
}
