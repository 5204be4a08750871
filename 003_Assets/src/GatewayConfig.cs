/*
 * Serializable data types for the server list. A section groups servers under one type name, and
 * each server carries its address, display name, state and type.
 */
using System.Collections.Generic;

[System.Serializable]
public class GatewaySectionConfig : IGridDataHolder
{
    public string name;
	public List<GatewayConfig> list=new List<GatewayConfig>();
}

[System.Serializable]
public class GatewayConfig : IGridDataHolder
{
	public enum GatewayState
	{
		/// <summary>
		/// States start at 1; UIGatewayItem subtracts 1 to index its localized text arrays.
		/// </summary>
		fresh_new=1,
		full,
		normal,
		empty,
		maintaining,
	}
	
	public int id;
	public string ip;
	public int port;
	public string name;
	public GatewayState state;
	public string type;

}
