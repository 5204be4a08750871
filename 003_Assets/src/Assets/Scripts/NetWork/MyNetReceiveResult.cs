namespace MyNet
{
    /// <summary>
    /// 收到的一个完整包: 协议号和整个包(含包头)
    /// </summary>
    public class MyNetReceiveResult
    {
        public int m_iType;
        public byte[] m_Data;
    }
}
