/*
 * Empty component with no fields or behavior beyond a parameterless constructor.
 */
using UnityEngine;

public class BuffStateUnit : MonoBehaviour {
	
	public BuffStateUnit ()
	{
	}
}
