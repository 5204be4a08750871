/*
 * Refreshes the chat panel's content for ChatChannel.None, but only when the panel exists and is
 * showing; the chat models queue it.
 */
namespace model
{
    public class ChatUpdateModel : Model
    {
        public ChatUpdateModel()
        {
        }
        public override bool Update()
        {
            UIChat UI = mySingleton<MyUIManager>.Instance.UI_Chat;
            if (UI != null && UI.IsShow)
            {
                UI.UpdateContent(ChatChannel.None);
            }
            return false;
        }
    }
}
