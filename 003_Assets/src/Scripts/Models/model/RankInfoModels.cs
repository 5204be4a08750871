/*
 * Decodes a rank info reply in setData. In Update it passes the reply's rank list, rank id and the
 * player's own rank entry to a rank info panel, if that panel is on top of the current layer.
 */
using System.IO;
using ProtoBuf;
using proto;
namespace model
{
    public class RankInfoModels : Model
    {
        m_rank_info_toc message;
        public RankInfoModels() : base()
        { }
        /// <summary>
        /// Reads message, so it must run after setData has filled it.
        /// </summary>
        public override bool Update()
        {
            if (mySingleton<MyUIManager>.Instance.UI_Control != null && mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer != null)
            {
                UIRankInfo shopVip = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UIRankInfo;
                if (shopVip != null)
                    shopVip.SetRank(message.rank_info,message.rank_id, message.player_rank_info);
            }
            return false;
        }
        public override void setData(MemoryStream stream)
        {
            message = new m_rank_info_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
             myDebug.ProtoLog(21001, message, 2);
        }
    }
}
