/*
 * Defers a server connection: the constructor only stores the address and port, and the network
 * manager is asked to connect when Update runs.
 */
using System.Net.Sockets;

using UnityEngine;

namespace model
{
	/// <summary>
	/// 连接服务器
	/// </summary>
	public class ConnectServerModel : Model
	{
		private int _iPort;
		private string _strServerIP;
		
		public ConnectServerModel(string strServerIP,int iPort)
		{
			_strServerIP = strServerIP;
			_iPort = iPort;
		}
		
		public override bool Update()
		{
			mySingleton<MyNetManager>.Instance.Connect(_strServerIP,_iPort);
			return false;
		}
		
	}
}
