/*
 * Marks a mail as read in the mail manager when the reply succeeds, passing whether is_del is
 * non-zero. Update always adds a mailbox refresh model, even after a failure.
 */
using UnityEngine;
using System.IO;
using ProtoBuf;

namespace model
{
	public class MailReadModel : Model 
	{
		public MailReadModel()
		{
			
		}
		
		public override void setData(MemoryStream stream)
		{
			proto.m_mail_read_toc message = new proto.m_mail_read_toc();
			
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, typeof(proto.m_mail_read_toc));	
			myDebug.ProtoLog(16002,message);
			
			if(message.result == 1)
			{// ok
				mySingleton<MyMailManager>.Instance.CheckOnRead(message.id,message.is_del != 0);
			}
		}
		
		public override bool Update()
		{
			mySingleton<MyModelManager>.Instance.AddModel(new MailClickUpdateModel(),false);
			return false;
		}
	}
}
