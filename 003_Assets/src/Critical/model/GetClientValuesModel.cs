/*
 * Reads client-side values sent by the server. It passes them to the tutorial manager when the
 * type maps to ClientValueType.Tutorial, and ignores every other type.
 */
using System;
using System.IO;
using UnityEngine;
using Misc.Core;

namespace model
{
	public class GetClientValuesModel:Model
	{
		private proto.m_player_get_client_value_toc message;

		public GetClientValuesModel () 
		{

		}
		
		public override void setData (MemoryStream stream)
		{
			message=new proto.m_player_get_client_value_toc();
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
			myDebug.ProtoLog(11012, message, 2);
			// Enum.ToObject does not check that the number is a defined member. An unknown type
			// just fails to match any case and nothing happens.
			ClientValueType clientValueType=(ClientValueType)Enum.ToObject(typeof(ClientValueType),message.type);
			switch(clientValueType)
			{
			case ClientValueType.Tutorial:
				mySingleton<MyTutorialManager>.Instance.InitializeTutorials(message.values);
				break;
			}
		}
		
		public override bool Update()
		{
			return false;
		}
	}
}
