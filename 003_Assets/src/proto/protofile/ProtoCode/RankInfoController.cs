/*
 * Sends a rank list request with the RankType cast to its int value as rank_id. Only the Rank_Info
 * packet type maps to a new RankInfoModels; any other type returns null.
 */
using mypacket;
using ProtoBuf;


namespace control
{
	public class RankInfoController : Controller
	{
		public RankInfoController() : base(true)
		{
		}
		
		public override model.Model PaketMessageHandler(mypacket.PacketType eType)
		{
			model.Model model = null;
			if (eType == mypacket.PacketType.Rank_Info)
			{
				model = new model.RankInfoModels();
			}
			return model;
		}
		
		public void getRankList(RankType rank_id)
		{
			proto.m_rank_info_tos request = new proto.m_rank_info_tos();
			request.rank_id = (int)rank_id;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Rank_Info, request, true);
		}
	}
}
