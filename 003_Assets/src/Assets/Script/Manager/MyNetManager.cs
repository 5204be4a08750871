/*
 * Owns the game's single network client and sends and receives its packets. Outgoing objects are
 * protobuf-serialized, given a 4-byte header and sent. When showBox is set, each packet is also
 * kept in a pending list and a "connecting" banner is shown until a matching reply arrives.
 * Update, called once per frame, drives authentication, re-login, the connect timeout, dispatch of
 * received data and error checks, in that order. Received packets go through the static controller
 * list to become models, which MyModelManager then processes.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using MyNet;
using model;
using control;
using mypacket;
using proto;
using ProtoBuf.Meta;

public class MyNetManager : mySingleton<MyNetManager>
{
	
	#region private

	/// <summary>
	/// Record of a sent packet that is waiting for a reply, matched later by its command id.
	/// </summary>
	class MeassageBuffer
	{
		public ushort id;
		public byte[] packet_data;
        public bool isShowBox;
	}
	private bool _bConnecting = false;
	private float _fConnectTime = 0;
	protected float _fSendKeepAliveTime=0;
	/// <summary>
	/// Runs when the client has flagged a reconnect and still has a socket. It clears the
	/// connecting and login flags and shows a fatal message whose OK button calls _NetReconnect.
	/// </summary>
	private void _CheckNetError()
	{
		if( NetClient.m_bReConnect && ( null != NetClient.ClientSocket ) )
		{
			_bConnecting = false;
			
			NetClient.m_bReConnect = false;
            isLoginConnect = false;
			mySingleton<MyUIManager>.Instance.UI_FatalMessage.Message( mySingleton<MyLanguageManager>.Instance.GetSysText("system_connect_failed"), mySingleton<MyLanguageManager>.Instance.GetSysText("system_ok"), _NetReconnect );
		}
	}
	
	/// <summary>
	/// Outside the login scene, reconnecting is queued as a ConnectServerModel that uses the stored
	/// ip and port.
	/// </summary>
	private void _NetReconnect()
	{
		if( UnityEngine.Application.loadedLevel != (int)SceneDefine.Login )
		{
			mySingleton<MyModelManager>.Instance.AddModel( new ConnectServerModel( ip, port ) );
		}
		else
		{
			mySingleton<MyUIManager>.Instance.UI_TopTint.Close();

			if( !isAuth )
            {
                isAuthed = true;
            }
		}
	}
	/// <summary>
	/// Removes only the first pending entry with this id. With two outstanding requests of the same
	/// command, two replies are needed to empty the list.
	/// </summary>
	private void removeBuffer(int id)
	{
		for(int i=0;i<mList.Count;i++)
		{
			if(mList[i].id == id)
			{
				mList.RemoveAt(i);
				break;
			}
		}
	}

    public bool BufferIsEmpty
    {
        get
        {
            return mList.Count == 0;
        }
    }

    /// <summary>
    /// Passes isResend so the packets are sent again without being appended to mList, which is also
    /// the list this loop is enumerating.
    /// </summary>
    public void ReconnectSend()
    {

        foreach(MeassageBuffer message in mList)
        {
            myDebug.Log("重新发送:"+message.id);
            Send(message.id, message.packet_data, true, true);
        }
    }


    /// <summary>
    /// Checks the account again with the stored credentials, passing 1 when already logged in and 0
    /// otherwise. Setting isLoginConnect afterwards stops Update from calling this again on every
    /// frame.
    /// </summary>
    public void ReconnectLogin()
    {
        if (isLogin)
        {
            mySingleton<MyNetManager>.Instance.authcontroller.CheckAccount(mySingleton<UserInfo>.Instance.accid, mySingleton<UserInfo>.Instance.timestamp, mySingleton<UserInfo>.Instance.safecode, 1);
        }
        else
        {
            mySingleton<MyNetManager>.Instance.authcontroller.CheckAccount(mySingleton<UserInfo>.Instance.accid, mySingleton<UserInfo>.Instance.timestamp, mySingleton<UserInfo>.Instance.safecode, 0);
        }
        isLoginConnect = true;
    }
    #endregion private
    
    public MyNet.MyNetClient NetClient = new MyNet.MyNetClient();

    public bool m_bAutonReconnect = false;

    public bool isLoginConnect = false;


    public bool isAuthed = true;
    public bool isLogin = false;

    /// <summary>
    /// 是否已经请求认证 
    /// </summary>
    public bool isAuth = false;

    public string ip = "192.168.1.110";
    public int port;

    private List<MeassageBuffer> mList = new List<MeassageBuffer>();

    /// <summary>
    /// If Open fails, Connect records the create-failed error step and returns false without
    /// touching any flags. On success it starts a 10-second timeout, which Update counts down.
    /// </summary>
    public bool Connect(string strIP, int iPort)
    {
        if (!NetClient.Open(strIP, iPort))
        {
            NetClient.m_iErrorStep = (int)MyNetClient.ERROR_STEP.ERROR_STEP_CREATE_FAILED;
            return false;
        }
        
        isLoginConnect = false;
        m_bAutonReconnect = false;
        _bConnecting = true;
        _fConnectTime = 10f;
        mySingleton<MyUIManager>.Instance.UI_TopTint.Message(mySingleton<MyLanguageManager>.Instance.GetSysText("system_connecting"));
        myDebug.Log("Connecting .....");
        return true;
    }

    public void Close()
    {
        isAuth = false;
        isAuthed = true;
        _bConnecting = false;
        NetClient.Close();
        myDebug.Log("Connecting .....Close");
        
    }

    

    /// <summary>
    /// Serializes obj with protobuf into a memory stream, then hands it to the stream overload for
    /// framing.
    /// </summary>
    public void Send(ushort cmd, System.Object obj, bool showBox = true)
    {
        myDebug.ProtoLog(cmd, obj, ProtoDirection.SEND);
        MemoryStream stream = new MemoryStream();
        serizlizer.Serialize(stream, obj);
        
        Send(cmd, stream, showBox);

    }



    /// <summary>
    /// The frame is a 4-byte PacketBase header followed by the body, and body_size includes the
    /// header. For example, a 20-byte body gives body_size 24: bytes 0–3 are copied from the
    /// serialized header and bytes 4–23 from data.
    /// </summary>
    public void Send(ushort cmd, System.IO.MemoryStream stream, bool showBox = true)
    {
        byte[] data = stream.ToArray();
        
        //加上协议号和长度
        mypacket.PacketBase p = new mypacket.PacketBase();
        p.type = cmd;
        p.body_size = (UInt16)(data.Length + 4);
        ByteStream bs = new ByteStream();
        p.Serialize(ref bs);
        byte[] serializedata = new byte[p.body_size];
        System.Array.Copy(bs.Data, serializedata, 4);
        System.Array.Copy(data, 0, serializedata, 4, data.Length);
        Send(cmd, serializedata, showBox);
    }

    /// <summary>
    /// With showBox, the packet is recorded for reply matching and resending, except when it is a
    /// resend. The banner is shown only if the tint UI exists. The packet is sent whether or not
    /// showBox is set.
    /// </summary>
    public void Send(ushort cmd, byte[] packet_data, bool showBox = true, bool isResend = false)
    {
        if (showBox)
        {
            MeassageBuffer message = new MeassageBuffer();
            message.id = cmd;
            message.packet_data = packet_data;
            if (!isResend) mList.Add(message);
            if (mySingleton<MyUIManager>.Instance.UI_TopTint != null)
            {
                mySingleton<MyUIManager>.Instance.UI_TopTint.Message(mySingleton<MyLanguageManager>.Instance.GetSysText("system_connecting"));
            }
        }
       NetClient.Send(packet_data);
    }

    /// <summary>
    /// Sends a packet that is only a header, so body_size is 4.
    /// </summary>
    public void Send(ushort cmd, bool showBox = true)
    {
        myDebug.ProtoLog(cmd, null, ProtoDirection.SEND);
        mypacket.PacketBase p = new mypacket.PacketBase();
        p.type = cmd;
        p.body_size = 4;
        ByteStream bs = new ByteStream();
        p.Serialize(ref bs);
        Send(cmd, bs.Data, showBox);
    }
    

      
    
    public void Update(float deltaTime)
    {
       
       if (NetClient.p_IsConnected && isAuthed)
       {
          authcontroller.AuthAccount();
       }

        if(NetClient.p_IsConnected && !isLoginConnect && isAuth)
        {
             mySingleton<MyNetManager>.Instance.ReconnectLogin();
        }

		if( _bConnecting )
		{
			// For example, with _fConnectTime at 10 and frames of 0.5 s, the twentieth Update
			// brings it to 0 and disconnects the client with the timeout error step.
			_fConnectTime -= deltaTime;
			
			if( 0 >= _fConnectTime )
			{
				NetClient.Disconnect((int)MyNetClient.ERROR_STEP.ERROR_STEP_TIME_OUT);
			}
		}
		
        
		// Dispatch runs before _CheckNetError, so a reconnect flag raised while dispatching is
		// handled in the same frame.
		NetClient.Dispatch();
        
		_CheckNetError();
    }
    

    //不想在收到数据的时候直接处理，因为可能有回调或脚本绑定，引起错误
    public static void FindControllerHandler(MyNetReceiveResult result)
    {
        model.Model model = null;
        foreach (Controller controller in m_ControllerList)
        {
            model = controller.PaketMessageHandler((PacketType)result.m_iType);
            if (model != null)
            {
                if (model.m_bCloseBox)
                {
                    mySingleton<MyNetManager>.Instance.removeBuffer(result.m_iType);
                    if (mySingleton<MyNetManager>.Instance.BufferIsEmpty && mySingleton<MyUIManager>.Instance.UI_TopTint != null)
                        mySingleton<MyUIManager>.Instance.UI_TopTint.Close();
                }
                // Skips the 4-byte header so the model reads only the protobuf body.
                MemoryStream stream = new MemoryStream(result.m_Data, 4, result.m_Data.Length - 4);
           
                model.setData(stream);
                mySingleton<MyModelManager>.Instance.AddModel(model, false);
                return;
            }
        }
        myDebug.LogError("没发现包类型(" + result.m_iType.ToString() + ")");
    }
    public ProtoModelSerializerCreator serizlizer=new ProtoModelSerializerCreator();
    /// <summary>
    /// Static, so all instances share it. Controllers register themselves through AddController.
    /// </summary>
    public static List<Controller> m_ControllerList = new List<Controller>();
    public static void AddController(Controller controller)
    {
        m_ControllerList.Add(controller);
    }

    public GoodsController goodsController = new GoodsController();
    public AuthController authcontroller = new AuthController();
    public HeroController heroController = new HeroController();
	public DungeonController dungeonController = new DungeonController();
	public TaskController taskController = new TaskController();
	public PlayerController playerController = new PlayerController();
	public MailController mailController = new MailController();
	public TowerController towerController = new TowerController();
	public SkillController skillController = new SkillController();
	public TodolistController todolistController = new TodolistController();
	public ArenaController arenaController = new ArenaController();
	public ChatController chatController = new ChatController();
    public RankInfoController rankInfoController = new RankInfoController();
    public GuildController guildController = new GuildController();
    public RobpitController robpitController = new RobpitController();
    public GuildWarController guildwarcontroller = new GuildWarController();
    public ActivityController activitycontroller = new ActivityController();
    /// <summary>
    /// Setting this to false stops the connect-timeout countdown in Update.
    /// </summary>
    public bool p_bConnecting
    {
        get
        {
            return _bConnecting;
        }
        set
        {
            _bConnecting = value;
        }
    }
}
