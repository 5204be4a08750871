/*
 * Holds chat state: system notices, per-channel message lists, per-channel send counts and rules,
 * and a blacklist of players. Initialize loads notice configs and channel rules from the "chat"
 * collection and creates one message list per configured channel, which PushMessage and
 * GetMessageList then depend on. Incoming messages are deduplicated by id, dropped if their sender
 * is blacklisted, and sorted newest-first only when read. CheckBulletin shows queued notices one
 * at a time, and only in the home scene when no notice UI is open.
 */
using System;
using System.Collections.Generic;
using proto;
using UnityEngine;

public class MyChatManager : mySingleton<MyChatManager>
{
    #region vip

    private readonly Dictionary<int, SystemNoticeConfig> _noticeConfigPool = new Dictionary<int, SystemNoticeConfig>();
    private readonly Queue<SystemNoticeData> _noticeQueue = new Queue<SystemNoticeData>();
    /// <summary>
    /// A priority slot, filled by EnqueueNotice with immediately=true; DequeueNotice returns it
    /// before anything in the queue.
    /// </summary>
    private SystemNoticeData _nextNotice;

    private readonly Dictionary<ChatChannel, List<IGridDataHolder>> _messageListPool =
        new Dictionary<ChatChannel, List<IGridDataHolder>>();

    private readonly Dictionary<ChatChannel, int> _chatTimes = new Dictionary<ChatChannel, int>();
    private readonly Dictionary<ChatChannel, ChatChannelRule> _channelRules = new Dictionary<ChatChannel, ChatChannelRule>();
    /// <summary>
    /// Every accepted message id, including messages from blacklisted senders, so those messages
    /// are not added after the sender is removed from the blacklist.
    /// </summary>
    private readonly HashSet<int> _messageIdSet = new HashSet<int>();

    private bool _initialized;
    /// <summary>
    /// Set on each accepted message so GetMessageList sorts before returning a list.
    /// </summary>
    private bool _messageDirty;

    private bool _newMessageRecved = false;

    private readonly Dictionary<int, UIChatBlacklistData> _blacklistPool = new Dictionary<int, UIChatBlacklistData>();
    private readonly List<IGridDataHolder> _blacklist = new List<IGridDataHolder>();

    public void Initialize()
    {
        if (!_initialized)
        {
            _initialized = true;

            ChatConfigCollection cfg = mySingleton<MyConfigManager>.Instance.GetCollection<ChatConfigCollection>("chat");

            foreach (SystemNoticeConfig item in cfg.SystemNoticeList)
            {
                _noticeConfigPool[item.id] = item;
            }

            foreach (ChatChannelRule item in mySingleton<MyConfigManager>.Instance.GetCollection<ChatConfigCollection>("chat").ChannelRuleList)
            {
                // Only configured channels get a list; a message or request for any other channel
                // makes the dictionary indexer throw.
                _messageListPool[item.channel] = new List<IGridDataHolder>();
                _channelRules[item.channel] = item;
            }
        }
    }

    public SystemNoticeConfig GetNoticeConfig(int id)
    {
        SystemNoticeConfig result = null;
        _noticeConfigPool.TryGetValue(id, out result);
        return result;
    }

    /// <summary>
    /// A null notice returns false and is not stored. With immediately=true the notice replaces any
    /// pending priority notice instead of joining the queue. The return value depends only on
    /// whether the home scene is loaded.
    /// </summary>
    public bool EnqueueNotice(SystemNoticeData data, bool cachable = false, bool immediately = false)
    {
        if (data == null)
        {
            return false;
        }
        bool removeLeader = false;
        removeLeader = (int)SceneDefine.MyHome == Application.loadedLevel;

        if (immediately)
        {
            _nextNotice = data;
        }
        else
        {
            _noticeQueue.Enqueue(data);
        }
        return removeLeader;
    }

    /// <summary>
    /// Shows at most one notice per call, so it has to be called again to drain the queue.
    /// </summary>
    public void CheckBulletin()
    {
        if (mySingleton<MyUIManager>.Instance.UI_SystemNotice != null)
        {
            return;
        }
        if (Application.loadedLevel != (int)SceneDefine.MyHome)
        {
            return;
        }
        SystemNoticeData msg = DequeueNotice();
        if (msg != null)
        {
            mySingleton<MyUIManager>.Instance.ShowSystemNotice(msg);
        }
    }

    /// <summary>
    /// Returns null when both the priority slot and the queue are empty.
    /// </summary>
    public SystemNoticeData DequeueNotice()
    {
        SystemNoticeData result = null;
        if (_nextNotice != null)
        {
            result = _nextNotice;
            _nextNotice = null;
        }
        else if (_noticeQueue.Count > 0)
        {
            result = _noticeQueue.Dequeue();
        }
        return result;
    }

    /// <summary>
    /// Highest msg_id accepted so far.
    /// </summary>
    public int Chat_MsgID { get; private set; }

    #region track point detector

    public void InitTrackDetectors()
    {
        mySingleton<MyTrackPointManager>.Instance.RegisterDetector(TrackPointType.Chat, HasNewMessage);
    }

    public void SetNewMessage(bool v)
    {
        _newMessageRecved = v;
        // Also queues the Chat track point, so the detector is checked again even when the flag is
        // being cleared.
        mySingleton<MyTrackPointManager>.Instance.EnqueueType(TrackPointType.Chat);
    }

    public bool HasNewMessage(int param = 0)
    {
        return _newMessageRecved;
    }

    #endregion

    public void PushMessage(t_chat_msg msg)
    {
        // HashSet.Add returns false for an id already seen, so duplicates are skipped before the
        // blacklist check.
        if (_messageIdSet.Add(msg.msg_id))
        {
            if (!_blacklistPool.ContainsKey(msg.player_id))
            {
                _messageListPool[(ChatChannel)msg.channel].Add(new ChatMessageData()
                {
                    data = msg,
                });

                if (Chat_MsgID < msg.msg_id)
                {
                    Chat_MsgID = msg.msg_id;
                }
                _messageDirty = true;
            }
        }
    }

    public void PushMessages(List<t_chat_msg> msg)
    {
        foreach (t_chat_msg item in msg)
        {
            this.PushMessage(item);
        }
    }

    public ChatChannelRule GetChannelRule(ChatChannel channel)
    {
        ChatChannelRule result = null;
        _channelRules.TryGetValue(channel, out result);
        return result;
    }

    public void SetChatTimes(List<t_chat_channel_times> list)
    {
        foreach (var item in list)
        {
            _chatTimes[(ChatChannel)item.channel] = item.times;
        }
    }

    public int GetChatTimes(ChatChannel channel)
    {
        int result = 0;
        _chatTimes.TryGetValue(channel, out result);
        return result;
    }

    /// <summary>
    /// Only Guild, World and Whisper are sorted, and they must be configured channels. Reading any
    /// channel clears the new-message flag.
    /// </summary>
    public List<IGridDataHolder> GetMessageList(ChatChannel channel)
    {
        if (_messageDirty)
        {
            _messageListPool[ChatChannel.Guild].Sort(MessageSortComparar);
            _messageListPool[ChatChannel.World].Sort(MessageSortComparar);
            _messageListPool[ChatChannel.Whisper].Sort(MessageSortComparar);

            _messageDirty = false;
        }
        SetNewMessage(false);
        return _messageListPool[channel];
    }

    private int MessageSortComparar(IGridDataHolder dx, IGridDataHolder dy)
    {
        ChatMessageData dataX = dx as ChatMessageData;
        ChatMessageData dataY = dy as ChatMessageData;

        // Sorts newest first: a message with send_time 200 comes before one with 100.
        return dataY.data.send_time - dataX.data.send_time;
    }

    public List<IGridDataHolder> GetBlacklist()
    {
        return _blacklist;
    }

    /// <summary>
    /// Replaces the whole blacklist. If the input repeats a player_id, the first entry is kept. The
    /// result is sorted by level, highest first.
    /// </summary>
    public void SetBlacklist(List<t_chat_player_info> list)
    {
        _blacklistPool.Clear();
        _blacklist.Clear();
        foreach (var item in list)
        {
            if (!_blacklistPool.ContainsKey(item.player_id))
            {
                UIChatBlacklistData data = new UIChatBlacklistData()
                {
                    info = item,
                };
                _blacklist.Add(data);
                _blacklistPool.Add(item.player_id, data);
            }
        }
        _blacklist.Sort(delegate (IGridDataHolder x, IGridDataHolder y)
        {
            UIChatBlacklistData dataX = x as UIChatBlacklistData;
            UIChatBlacklistData dataY = y as UIChatBlacklistData;
            return dataY.info.level - dataX.info.level;
        });
    }

    public void AddBlacklist(t_chat_player_info p)
    {
        if (!_blacklistPool.ContainsKey(p.player_id))
        {
            UIChatBlacklistData data = new UIChatBlacklistData()
            {
                info = p,
            };
            _blacklist.Add(data);
            _blacklistPool.Add(p.player_id, data);
        }
        // Sorts even when the player was already listed.
        _blacklist.Sort(delegate (IGridDataHolder x, IGridDataHolder y)
        {
            UIChatBlacklistData dataX = x as UIChatBlacklistData;
            UIChatBlacklistData dataY = y as UIChatBlacklistData;
            return dataY.info.level - dataX.info.level;
        });
    }

    public bool InBlacklist(int playerId)
    {
        return _blacklistPool.ContainsKey(playerId);
    }

    /// <summary>
    /// Messages filtered out earlier are not restored, because their ids stay in _messageIdSet.
    /// </summary>
    public void RemoveBlacklist(int playerId)
    {
        if (_blacklistPool.ContainsKey(playerId))
        {
            UIChatBlacklistData data = _blacklistPool[playerId];
            _blacklistPool.Remove(playerId);
            _blacklist.Remove(data);
        }
    }
    #endregion
}

public class SystemNoticeData
{
    public SystemNoticeType Type;
    public string Content;
    public string Label;
    public UIConfig Link_ui;
    public int Link_ui_tab;
    public string Link_url;
    public float Duration;
}

public class SystemNoticeJsonData
{
    public List<SystemNoticeConfig> rules;
}

[System.Serializable]
public class SystemNoticeConfig
{
    public int id;
    public int times;
    public string content;
    public UIConfig panel;
    public int panel_args;
    public string btn_text;
}

public class ChatMessageData : IGridDataHolder
{
    public t_chat_msg data;
}

[System.Serializable]
public class ChatChannelRule
{
    /// <summary>
    /// Key for both _messageListPool and _channelRules; a later rule for the same channel replaces
    /// an earlier one.
    /// </summary>
    public ChatChannel channel;
    public int word_limit;
    public int free_times;
    public int cd;
    public MoneyType money_type;
    public int money_price;
}
