/*
 * Activates the gateway UI once, when this scene object starts.
 */
using UnityEngine;

public class LoginControl : MonoBehaviour 
{
	public UIGateway UI_Gateway;

	void Awake()
	{
	}

	void Start () 
	{
		UI_Gateway.ActiveUI();
	}
}
