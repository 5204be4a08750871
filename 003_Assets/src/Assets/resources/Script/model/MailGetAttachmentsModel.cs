/*
 * Handles collecting a mail's attachments. On success, setData lets the mail manager update or
 * delete the mail, records the gain, builds a player model from the first player entry and
 * requests the backpack goods list. Update then adds a mailbox refresh model to the model manager,
 * plus the player model if one was built.
 */
using UnityEngine;
using System.IO;
using ProtoBuf;

namespace model
{
	public class MailGetAttachmentsModel : Model 
	{
		private GetPlayerInfoModel playerModel;
		public MailGetAttachmentsModel()
		{
			
		}
		
		public override void setData(MemoryStream stream)
		{
			proto.m_mail_get_attachment_toc message = new proto.m_mail_get_attachment_toc();
			
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, typeof(proto.m_mail_get_attachment_toc));	
			myDebug.ProtoLog(16003,message);
			
			if(message.result == 1)
			{// ok
				mySingleton<MyMailManager>.Instance.CheckOnFetchAttachments(message.id,message.is_del != 0);
				
				if(message.player.Count > 0)
				{
					DC_MONEY_TYPE.DCStatGain("邮箱领取",message.player[0]);
					
					playerModel=new GetPlayerInfoModel();
					playerModel.setData(message.player[0]);
				}
				
				mySingleton<MyNetManager>.Instance.goodsController.GetGoodsList(GoodsLocation.Backpack);
			}
			
		}
		
		public override bool Update()
		{
			mySingleton<MyModelManager>.Instance.AddModel(new MailClickUpdateModel(),false);
			if(playerModel != null)
			mySingleton<MyModelManager>.Instance.AddModel(playerModel,false);
			return false;
		}
	}
}
