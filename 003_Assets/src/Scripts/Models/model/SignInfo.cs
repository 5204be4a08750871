/*
 * Decodes a sign state reply and stores its sign_state directly in the sign manager during
 * setData. Update refreshes the sign panel when it is on top of the current layer.
 */
using ProtoBuf;
using proto;
using System.IO;
public class SignInfoModel : model.Model
{
    private m_player_sign_state_toc message;
    public SignInfoModel()
        : base()
    { }

    public override void setData(MemoryStream stream)
    {
        message = new m_player_sign_state_toc();
        mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
        myDebug.ProtoLog(11023, message, 2);
        mySingleton<MySignManager>.Instance.SignInfo = message.sign_state;
    }

    public override bool Update()
    {
        UISign sign = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UISign;
        if (sign != null)
            sign.UpdateSignInfo();
        return false;
    }
}
