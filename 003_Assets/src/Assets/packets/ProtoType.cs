// Ids of the messages that models log by name; each equals the mypacket.PacketType id of the same message.
public enum ProtoType
{
    m_account_auth_toc = 10002,
    m_goods_get_goods_list_toc = 13001,
    m_goods_upgrade_star_toc = 13004,
    m_goods_treasurebox_info_toc = 13009,
    m_goods_treasurebox_open_toc = 13010,
    m_goods_compose_toc = 13011,
    m_dungeon_enter_toc = 14001,
    m_dungeon_finish_toc = 14002,
    m_dungeon_state_toc = 14003,
    m_dungeon_farm_toc = 14004,
    m_dungeon_reset_toc = 14005,
    m_dungeon_treasure_state_toc = 14006,
    m_dungeon_treasure_open_toc = 14007,
    m_chat_channel_open_toc = 20103,
    m_chat_channel_close_toc = 20104,
    m_chat_has_new_toc = 20105,
    m_chat_black_list_get_toc = 20106,
    m_chat_black_list_set_toc = 20107,
    m_chat_black_list_cancel_toc = 20108,
}

// Direction of a logged message (models pass 2 for a received one).
public enum ProtoDirection
{
    SEND = 1,
    RECEIVE = 2,
}
