/*
 * Decodes a challenge result. Update shows the loading panel and calls LoadScene(2) on it, then
 * calls SetTime on the robpit manager only when the result is 1.
 */
using System.IO;
using ProtoBuf;
using proto;
using UnityEngine;

namespace model
{
	public class RobpitChallengeResultModel : Model
	{
		private m_robpit_challenge_result_toc message;
		public RobpitChallengeResultModel()
		{
		}

		public override void setData(MemoryStream stream)
		{
			this.message = new m_robpit_challenge_result_toc();
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, this.message, this.message.GetType());
		}
		public override bool Update()
		{
			((mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_Loading, 0)
				) as UILoading).LoadScene(2);

			//掠夺战胜利时 重新计算cd时间
			if(this.message.result == 1)
			   mySingleton<MyRobpitManager>.Instance.SetTime();
			return false;
		}
	}
}
