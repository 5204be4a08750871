/*
 * Replaces the mail manager's list with the server's mail list during setData. Update then adds a
 * mailbox refresh model so that an open mailbox redraws.
 */
using UnityEngine;
using System.IO;
using ProtoBuf;

namespace model
{
	public class MailListModel : Model 
	{
		public MailListModel()
		{
			
		}
		
		public override void setData(MemoryStream stream)
		{
			proto.m_mail_list_toc message = new proto.m_mail_list_toc();
			
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, typeof(proto.m_mail_list_toc));	
			myDebug.ProtoLog(16001,message);
			
			mySingleton<MyMailManager>.Instance.InitMailList(message.mail_list);
		}
		
		public override bool Update()
		{
			mySingleton<MyModelManager>.Instance.AddModel(new MailClickUpdateModel(),false);
			return false;
		}
	}
}
