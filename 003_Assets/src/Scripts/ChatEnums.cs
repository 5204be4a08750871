// Chat channels as the chat table and t_chat_msg.channel number them (UIChat tabs are channel - 1).
public enum ChatChannel
{
    None = 0,
    World = 1,
    Guild = 2,
    Whisper = 3,
}

public static class chat_channel
{
    public const int CHAT_PRIVATE = (int)ChatChannel.Whisper;
}
