using System.IO;
using UnityEngine;
using Misc.Core;

namespace model
{
	/// <summary>
	/// Deserializes and logs the server's acknowledgment of saved client values; nothing else
	/// reacts to it.
	/// </summary>
	public class SetClientValuesModel:Model
	{
		private proto.m_player_set_client_value_toc message;

		public SetClientValuesModel () 
		{

		}
		
		public override void setData (MemoryStream stream)
		{
			message=new proto.m_player_set_client_value_toc();
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
			myDebug.ProtoLog(11011, message, 2);
		}
		
		public override bool Update()
		{
			return false;
		}
	}
}
