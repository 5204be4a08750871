/*
 * Handles the reply to sending a chat message. setData records the channel times and applies any
 * player change, logging the spend under a fixed label and queuing a player info update. Update
 * then shows the server notice for a non-success result, or queues a chat panel refresh on
 * success.
 */
using System.IO;
using ProtoBuf;
using proto;

namespace model
{
    public class ChatSendMsgModel : Model
    {
        private m_chat_chat_toc message;
        public ChatSendMsgModel()
        {
        }
        public override void setData(MemoryStream stream)
        {
            message = new m_chat_chat_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
            myDebug.ProtoLog(20101, message, 2);
            // Channel times and the player change are applied in setData, before result is checked
            // and whatever its value.
            mySingleton<MyChatManager>.Instance.SetChatTimes(message.channel_times);
            if (message.player_change.Count > 0)
            {
                DC_MONEY_TYPE.DCStatLost("聊天", message.player_change[0]);
                GetPlayerInfoModel _model = new GetPlayerInfoModel();
                _model.setData(message.player_change[0]);
                mySingleton<MyModelManager>.Instance.AddModel(_model, false);
            }
        }

        public override bool Update()
        {
            if(message.result != 1)
            {
                mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(message.result));
            }
            else
            {
                mySingleton<MyModelManager>.Instance.AddModel(new ChatUpdateModel(), false);
            }
            return false;
        }
    }
}
