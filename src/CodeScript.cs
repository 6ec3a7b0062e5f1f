/*
 * Carries one public integer, codeNumber, set on the object.
 */
using UnityEngine;

public class CodeScript : MonoBehaviour
{
	public int codeNumber;
}
