/*
 * Adds a single newly arrived mail to the mail manager when setData decodes the notice. Update
 * then adds a mailbox refresh model for an open mailbox.
 */
using UnityEngine;
using System.IO;
using ProtoBuf;

namespace model
{
	public class MailNotifyModel : Model 
	{
		public MailNotifyModel()
		{
			
		}
		
		public override void setData(MemoryStream stream)
		{
			proto.m_mail_has_new_toc message = new proto.m_mail_has_new_toc();
			
			mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, typeof(proto.m_mail_has_new_toc));	
			myDebug.ProtoLog(16004,message);
			
			mySingleton<MyMailManager>.Instance.AddMail(message.mail);
		}
		
		public override bool Update()
		{
			mySingleton<MyModelManager>.Instance.AddModel(new MailClickUpdateModel(),false);
			return false;
		}
	}
}
