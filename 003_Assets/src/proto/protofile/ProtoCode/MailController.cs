/*
 * Sends mail list, read and attachment requests through MyNetManager.Instance.Send. The handler
 * maps four mail packet types to new models, including Mail_Notify, which has no request method in
 * this class; any other type returns null.
 */
using mypacket;
using ProtoBuf;


namespace control
{
	public class MailController : Controller
	{
		public MailController() : base(true)
		{
		}
		
		public override model.Model PaketMessageHandler(mypacket.PacketType eType)
		{
			model.Model model = null;
			switch (eType)
			{
			case mypacket.PacketType.Mail_List:
				model = new model.MailListModel();
				break;
			case mypacket.PacketType.Mail_Read:
				model = new model.MailReadModel();
				break;
			case mypacket.PacketType.Mail_Attachments:
				model = new model.MailGetAttachmentsModel();
				break;
			case mypacket.PacketType.Mail_Notify:
				model = new model.MailNotifyModel();
				break;
			}
			return model;
		}
		
		public void GetMailList()
		{
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Mail_List, true);
		}
		
		/// <summary>
		/// ReadMail and GetAttachments both put the mail id in a field named id, each in its own
		/// request class.
		/// </summary>
		public void ReadMail(int mail_id)
		{
			proto.m_mail_read_tos request = new proto.m_mail_read_tos();
			request.id = mail_id;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.Mail_Read, request, true);
		}
		
		public void GetAttachments(int mail_id)
		{
			proto.m_mail_get_attachment_tos request = new proto.m_mail_get_attachment_tos();
			request.id = mail_id;
			MyNetManager.Instance.Send((ushort)PacketType.Mail_Attachments, request, true);
		}
	}
}
