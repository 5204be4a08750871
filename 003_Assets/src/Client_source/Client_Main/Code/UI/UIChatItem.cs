/*
 * Renders one chat message row in a grid and turns presses on it into player actions. DoSetData
 * fills the name, relative send time and wrapped content, then shows either a portrait with level
 * or an action label, depending on channel and sender. BreakLine wraps the content by stripping
 * color tags with GetRegex, measuring on the row's own TextMesh, inserting newlines and restoring
 * the tags. Holding a row for 0.4 seconds opens the player popup; a shorter tap on a private
 * message starts a whisper instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using proto;
using UnityEngine;

public class UIChatItem : UIGridItem
{
    public TextMesh Name;
    public TextMesh Content;
    public TextMesh Time;
    public TextMesh Action;
    public tk2dTextMesh Level;
    public tk2dSprite Portrait;
    public tk2dUIItem UIItem;

    private ChatMessageData _data;
    /// <summary>
    /// Set when a hold begins and cleared only after the popup opens, so releasing early stops the
    /// coroutine but leaves this true, which OnBgClick relies on.
    /// </summary>
    private bool _coroutining;

    private void Awake()
    {
        UIItem.OnDown += OnBgDown;
        UIItem.OnUp += OnBgUp;
        UIItem.OnClick += OnBgClick;
    }

    private void OnBgClick()
    {
        if(_data == null)
        {
            return;
        }

        if(_data.data.player_id == mySingleton<PlayerInfo>.Instance.id)
        {
            return;
        }

        // Still true here only if the press was released before the 0.4 second popup fired, so a
        // quick tap whispers while a completed hold does not.
        if(_data.data.channel == chat_channel.CHAT_PRIVATE && _coroutining)
        {
            mySingleton<MyUIManager>.Instance.UI_Chat.SetWhisper(_data.data);
        }
    }

    private void OnBgDown()
    {
        if (_data == null)
        {
            return;
        }

        if (_data.data.player_id == 0 || _data.data.player_id == mySingleton<PlayerInfo>.Instance.id)
        {
            return;
        }

        // Started by name so OnBgUp can stop it with the same string.
        StartCoroutine("OnChatBgDown" );
    }

    IEnumerator OnChatBgDown()
    {
        _coroutining = true;
        yield return new WaitForSeconds(0.4f);

        (mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_ChatPop) as UIChatPop).SetPlayer(_data);

        _coroutining = false;
    }

    private void OnBgUp()
    {
        StopCoroutine("OnChatBgDown");
    }

    protected override void DoSetData( IGridDataHolder data )
    {
        _data = data as ChatMessageData;
        if(_data == null)
        {
            return;
        }

        gameObject.SetActive(true);

        Content.text = BreakLine(_data.data.content, Content, 260f);

        Name.text = _data.data.nick;
        // Clamped at zero for send times ahead of the server clock. Branches use strict
        // greater-than and integer division: 7300 s gives 2 hours, while exactly 3600 s falls
        // through to 60 minutes.
        int timediff = Mathf.Max(0, ServerTime.Time - _data.data.send_time);
        float timecount;
        if(timediff > 3600 * 24)
        {
            timecount = timediff / (3600*24);
            Time.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("chat_days_before"),
                                      Mathf.FloorToInt(timecount));
        }
        else if(timediff > 3600)
        {
            timecount = timediff / 3600;
            Time.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("chat_hours_before"),
                                      Mathf.FloorToInt(timecount));
        }
        else if(timediff > 60)
        {
            timecount = timediff / 60;
            Time.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("chat_minutes_before"),
                                      Mathf.FloorToInt(timecount));
        }
        else
        {
            Time.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("chat_seconds_before"),
                                      timediff);
        }

        if(_data.data.channel == chat_channel.CHAT_PRIVATE)
        {
            Portrait.gameObject.SetActive(false);
            Action.gameObject.SetActive(true);
            Action.text = _data.data.type == 0 ? mySingleton<MyLanguageManager>.Instance.GetSysText("chat_whisperfrom")
                : mySingleton<MyLanguageManager>.Instance.GetSysText("chat_whisperto");
        }
        else
        {
            if(_data.data.player_id == 0)
            {
                Portrait.gameObject.SetActive(false);
                Action.gameObject.SetActive(true);
                Action.text = mySingleton<MyLanguageManager>.Instance.GetSysText("chat_system");
                Name.text = mySingleton<MyLanguageManager>.Instance.GetSysText("chat_notice");
            }
            else
            {
                Action.gameObject.SetActive(false);

                Portrait.gameObject.SetActive(true);
                Portrait.SetSprite(mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(), string.Empty + _data.data.avatar);
                Level.text = _data.data.level.ToString();
            }
        }

    }

    /// <summary>
    /// Greedy wrap that keeps Bounds.extents.x, half the rendered width, within MaxWidth, so 260
    /// allows about 520 units per line. The mesh's previous text is restored before returning.
    /// </summary>
    public string BreakLine(string part, TextMesh TheMesh, float MaxWidth)
    {
        //标记符处理
        part = part.Replace(("\\n"), System.Environment.NewLine);

        List<BreakItem> breakitemlist = new List<BreakItem>();

        // Tags are removed so they take no width while measuring; their positions are kept for
        // reinsertion.
        breakitemlist = GetRegex(breakitemlist, part, "<color=#[\\w]{6,8}>", "</color>", out part);

        string curText = TheMesh.text;
        TheMesh.text = part;

        if ( TheMesh.renderer.bounds.extents.x > MaxWidth )
        {
            string theTemp = part;
            part = string.Empty;

            while ( true )
            {
                // Grows the prefix from 2 characters until it overflows, then backs off one. With
                // no overflow, i ends one past the length and the remainder is appended whole.
                int i = 2;
                for ( ; i <= theTemp.Length; i++ )
                {
                    TheMesh.text = theTemp.Substring( 0, i );
                    if ( TheMesh.renderer.bounds.extents.x > MaxWidth )
                    {
                        --i;
                        break;
                    }
                }

                if (i >= theTemp.Length)
                {
                    part += theTemp;
                    break;
                }

                part += theTemp.Substring(0, i) + System.Environment.NewLine;
                //标记符计数
                foreach (BreakItem bi in breakitemlist)
                {
                    // Stored positions refer to tag-free text, so tags at or beyond the built
                    // text's end shift by the newline length, and paired tags reaching that far
                    // grow to span it.
                    if (bi.index >= part.Length - 1)
                        bi.index += System.Environment.NewLine.Length;
                    else if (!string.IsNullOrEmpty(bi.endStr)
                        && bi.index + bi.length - bi.headStr.Length >= part.Length - 1)
                        bi.length += System.Environment.NewLine.Length;
                }
                theTemp = theTemp.Substring( i );
            }
        }

        //标记符还原
        breakitemlist.Reverse();
        foreach (BreakItem bi in breakitemlist)
        {
            part = part.Insert(bi.index , bi.headStr);
            if (!string.IsNullOrEmpty(bi.endStr))
                part = part.Insert(bi.index + bi.length, bi.endStr);
        }

        TheMesh.text = curText;
        return part;
    }

    /// <summary>
    /// Strips tags one at a time into list and returns the stripped text in back. It runs once per
    /// head match in the original str, always taking the first remaining head. length is the
    /// closing tag's offset from its opening tag's start, including the opening tag itself.
    /// </summary>
    List<BreakItem> GetRegex(List<BreakItem> list, string str, string head, string end, out string back)
    {
        back = str;
        Regex headreg = new Regex(head, RegexOptions.IgnoreCase);
        if (!string.IsNullOrEmpty(end))
        {
            Regex endreg = new Regex(end, RegexOptions.IgnoreCase);
            for (int i = 0; i < headreg.Matches(str).Count; i++)
            {
                if (endreg.Matches(back).Count > 0)
                {
                    list.Add(new BreakItem
                    {
                        headStr = headreg.Matches(back)[0].Value,
                        endStr = endreg.Matches(back.Substring(headreg.Matches(back)[0].Index))[0].Value,
                        index = headreg.Matches(back)[0].Index,
                        length = endreg.Matches(back.Substring(headreg.Matches(back)[0].Index))[0].Index
                    });

                    back = endreg.Replace(back, string.Empty, 1);
                }
                back = headreg.Replace(back, string.Empty, 1);
            }
        }
        else
        {
            for (int i = 0; i < headreg.Matches(str).Count; i++)
            {
                list.Add(new BreakItem
                {
                    headStr = headreg.Matches(back)[0].Value,
                    index = headreg.Matches(back)[0].Index
                });
                back = headreg.Replace(back, string.Empty, 1);
            }
        }
        return list;
    }
}
