/*
 * Base of the protocol controllers: when register is true, the constructor passes the new
 * controller to MyNetManager.AddController.
 */
using mypacket;


namespace control
{
	/// <summary>
	/// 协议控制器基类: 发送请求, 并按协议号创建处理返回数据的Model
	/// </summary>
	public abstract class Controller
	{
		protected Controller(bool register)
		{
			if (register)
			{
				MyNetManager.AddController(this);
			}
		}
		
		public abstract model.Model PaketMessageHandler(mypacket.PacketType eType);
	}
}
