// Source of a SystemNoticeData: a game broadcast (m_chat_notice_toc) or a GM notice.
public enum SystemNoticeType
{
    Bulletin_Game,
    Bulletin_GM,
}
