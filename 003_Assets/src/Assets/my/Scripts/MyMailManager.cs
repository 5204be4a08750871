/*
 * Keeps the mail list and a single unread flag that drives the Mailbox track point. InitMailList
 * replaces the list and recomputes the flag, and AddMail sets it. The read and fetch handlers
 * update or drop one mail and then recheck. The track point is enqueued only when the flag
 * actually changes, and HasMailUnread, registered by InitTrackDetector, reports it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using proto;

public class MyMailManager : mySingleton<MyMailManager>
{
    private bool _new_mail_contains = false;
    private bool _sorting_dirty = false;
    private readonly List<MailItem> _mailList = new List<MailItem>();


    public void InitMailList(List<t_mail_one> list)
    {
        _sorting_dirty = true;
        _mailList.Clear();
        for (int i = 0; i < list.Count; ++i)
        {
            this._mailList.Add( new MailItem { content = list[i] } );
        }
        this.CheckNewMail();
    }


    /// <summary>
    /// A new mail is taken as unread, so the flag is set without scanning.
    /// </summary>
    public void AddMail(t_mail_one mail)
    {
        SetNewMailContains(true);

        _sorting_dirty = true;
        _mailList.Add(new MailItem { content = mail });
    }

    /// <summary>
    /// True as soon as one mail has is_read 0; an empty list clears the flag.
    /// </summary>
    public void CheckNewMail()
    {
        foreach (MailItem item in this._mailList)
        {
			if (item.content.is_read == 0)
			{
				this.SetNewMailContains(true);
				return;
			}
        }
        this.SetNewMailContains(false);
    }

    /// <summary>
    /// Repeated calls with the same value enqueue nothing.
    /// </summary>
    public void SetNewMailContains(bool value)
    {
        if (_new_mail_contains != value)
        {
            _new_mail_contains = value;
            //trackPoint
            mySingleton<MyTrackPointManager>.Instance.EnqueueType(TrackPointType.Mailbox);

        }
    }

    /// <summary>
    /// Only the first mail with the id is handled; the loop breaks right after RemoveAt, so the
    /// cached length never indexes past the shortened list.
    /// </summary>
    public void CheckOnRead(int id, bool remove)
    {
        for (int i = 0, length = this._mailList.Count; i < length; ++i)
        {
            MailItem item = this._mailList[i];
            if (item.content.id == id)
            {
                item.content.is_read = 1;
                if (remove)
                {
                    this._mailList.RemoveAt(i);
                }
                break;
            }
        }
        this.CheckNewMail();
    }

    /// <summary>
    /// Clears the mail's goods, coin and gold so that HasAttachments turns false, optionally
    /// removes the mail, then rechecks unread.
    /// </summary>
    public void CheckOnFetchAttachments(int id, bool remove)
    {
        for (int i = 0, length = this._mailList.Count; i < length; ++i)
        {
            MailItem item = this._mailList[i];
            if (item.content.id == id)
            {
                item.ClearAttachments();
                if (remove)
                {
                    this._mailList.RemoveAt(i);
                }
                break;
            }
        }
        this.CheckNewMail();
    }

    /// <summary>
    /// Returns the live list, so changes made by callers affect this manager.
    /// </summary>
    public List<MailItem> GetMailList()
    {
        return this._mailList;
    }

    #region Check Mail And Point

    public bool HasMailUnread(int param = 0)
    {
        return this._new_mail_contains;
    }

    public void InitTrackDetector()
    {
        mySingleton<MyTrackPointManager>.Instance.RegisterDetector(TrackPointType.Mailbox, this.HasMailUnread);
    }

    #endregion Check Mail And Point
}

/// <summary>
/// Wraps one server mail record for grid display and caches its attachments as GoodsNode entries.
/// </summary>
public class MailItem : IGridDataHolder
{
    public t_mail_one content;
    private List<GoodsNode> _attachments;

    public System.DateTime SendDateTime
    {
        get { return GameUtility.GetDateTime(this.content.send_time); }
    }

    /// <summary>
    /// Built from mail_goods on the first call and reused afterwards, so goods added to the record
    /// later are not picked up.
    /// </summary>
    public List<GoodsNode> GetAttachments()
    {
        if (this._attachments == null)
        {
            this._attachments = new List<GoodsNode>();
            this.content.mail_goods.ForEach(delegate(t_mail_goods_one mail_goods)
            {
                this._attachments.Add(new GoodsNode { TypeId = mail_goods.goods_tid, Number = mail_goods.goods_num });
            });
        }
        return this._attachments;
    }

    /// <summary>
    /// Empties both the cache and the record, so a later GetAttachments also sees no goods.
    /// </summary>
    public void ClearAttachments()
    {
        if(this._attachments != null)
            this._attachments.Clear();
        
        this.content.mail_goods.Clear();
        this.content.coin = 0;
        this.content.gold = 0;
    }

    /// <summary>
    /// A mail with only coin or gold and no goods still counts as having attachments.
    /// </summary>
    public bool HasAttachments()
    {
        return content.gold != 0 || content.coin != 0 || GetAttachments().Count > 0;
    }

    public bool HasRead()
    {
        return content.is_read == 1;
    }
}
