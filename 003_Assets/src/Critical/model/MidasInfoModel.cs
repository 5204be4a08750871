using System.IO;
using UnityEngine;
using Misc.Core;

namespace model
{
	/// <summary>
	/// Stores the gold hand's used and maximum counts from the server. Update refreshes the Midas
	/// screen if it is the top UI.
	/// </summary>
	public class MidasInfoModel:Model
	{
		public MidasInfoModel () 
		{

		}

		public override void setData (MemoryStream stream)
		{
			proto.m_player_gold_hand_state_toc proto=new proto.m_player_gold_hand_state_toc();
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, proto, proto.GetType());
			myDebug.ProtoLog(11002, proto, 2);
			
			mySingleton<MyMidasManager>.Instance.midas_max_times=proto.max_times;
			mySingleton<MyMidasManager>.Instance.midas_times=proto.times;
		}
		
		public override bool Update()
		{
			// The top UI is read by name, and the cast to UIMidas follows only when that name
			// matches.
			UIBase ui=mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop();
			if(ui.Name==UIConfig.ui_Midas)
			{
				(ui as UIMidas).UpdateMidasInfo();
			}
			
			return false;
		}
	}
}
