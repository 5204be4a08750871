/*
 * Deserializes an incoming chat message and pushes its msg into the chat manager during setData.
 * Update then queues a ChatUpdateModel so the chat panel redraws on a later pass.
 */
using System.IO;
using ProtoBuf;
using proto;
using UnityEngine;

namespace model
{
    public class ChatRecvMsgModel : Model
    {
        private m_chat_msg_toc message;
        public ChatRecvMsgModel()
        {
        }
        public override void setData(MemoryStream stream)
        {
            message = new m_chat_msg_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
            mySingleton<MyChatManager>.Instance.PushMessage(message.msg);
        }

        public override bool Update()
        {
            mySingleton<MyModelManager>.Instance.AddModel(new ChatUpdateModel(), false);
            
            return false;
        }
    }
}
