/*
 * Builds the two login-handshake requests, account check and account auth, and makes
 * CheckCountModel or AuthAccountModel for their replies.
 */
using mypacket;
using ProtoBuf;


namespace control
{
	public class AuthController : Controller
	{
		public AuthController() : base(true)
		{
		}
		
		public override model.Model PaketMessageHandler(mypacket.PacketType eType)
		{
			model.Model model = null;
			switch (eType)
			{
			case mypacket.PacketType.CheckAccount:
				model = new model.CheckCountModel();
				break;
			case mypacket.PacketType.ACCOUNTAUTH:
				model = new model.AuthAccountModel();
				break;
			}
			return model;
		}
		
		public void AuthAccount()
		{
			// Cleared first, so isAuthed reads false from this call until other code sets it
			// again.
			MyNetManager.Instance.isAuthed = false;
			proto.m_account_auth_tos request = new proto.m_account_auth_tos();
			request.auth_info = mySingleton<UserInfo>.Instance.accid;
			// os and pid describe the same URL.PlatformType, one as its name and the other as its
			// numeric value.
			request.os = URL.PlatformType.ToString();
			request.pid = (int)URL.PlatformType;
			// mac and imei are always sent empty.
			request.mac = string.Empty;
			request.imei = string.Empty;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.ACCOUNTAUTH, request, true);
		}
		
		public void CheckAccount(string accid, string timestamp, string safecode, int reconnect)
		{
			proto.m_account_check_tos request = new proto.m_account_check_tos();
			request.accid = accid;
			request.timestamp = timestamp;
			request.safecode = safecode;
			request.reconnect = reconnect;
			// server_id comes from UserInfo rather than the arguments, so it must be set before
			// this call.
			request.server_id = mySingleton<UserInfo>.Instance.server_id;
			MyNetManager.Instance.Send((ushort)mypacket.PacketType.CheckAccount, request, true);
		}
	}
}
