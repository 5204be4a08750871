/*
 * Update-notice popup that breaks its text into lines that fit the content width, then scrolls it.
 * SetNotice stores the unescaped text and must run before activation, because _OnActived passes
 * that text to BreakLine. BreakLine strips color and size tags with GetRegex and measures the
 * plain text one character at a time on the TextMesh. It then inserts line breaks and puts the
 * tags back at their shifted positions.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public class UIUpdateNotice : UIPopBase
{
    public tk2dUIScrollableArea ScrollableArea;
    public TextMesh Content;
    public tk2dUIItem ButtonClose;
    public TextMesh ButtonText;
    public TextMesh Title;

    string _notice;

    protected override void _Awake()
    {
        base._Awake();
        ButtonClose.OnClick += Close;
        ButtonText.text = mySingleton<MyLanguageManager>.Instance.GetSysText("updatenotice_close");
        Title.text = mySingleton<MyLanguageManager>.Instance.GetSysText("updatenotice_title");
    }

    protected override void _SetShow()
    {
    }

    /// <summary>
    /// Closing removes the view without calling the base close.
    /// </summary>
    protected override void _SetClose()
    {
        RemoveFromView();
    }

    protected override void _OnActived()
    {
        base.gameObject.SetActive(true);

        Content.text = BreakLine(_notice,Content,270);
        ScrollableArea.ContentLength = Content.renderer.bounds.size.y;
    }

    public void SetNotice(string notice)
    {
        base.gameObject.SetActive(true);
        _notice = Regex.Unescape(notice);
    }

    public string BreakLine(string part, TextMesh TheMesh, float MaxWidth)
    {
        // Turns the two-character sequence backslash-n into a real line break.
        part = part.Replace("\\n", Environment.NewLine);

        List<BreakItem> breakList = new List<BreakItem>();
        breakList = GetRegex(breakList, part, "<color=#[\\w]{6,8}>", "</color>", out part);
        breakList = GetRegex(breakList, part, "<size=[\\w]{1,2}>", "</size>", out part);
        // The mesh is borrowed for measuring, and its text is restored before returning.
        string temp = TheMesh.text;
        TheMesh.text = part;
        // extents is half of the bounds, so 270 allows a line about 540 units wide.
        if (TheMesh.renderer.bounds.extents.x > MaxWidth)
        {
            string temp1 = part;
            part = string.Empty;
            while (true)
            {
                // Grows the prefix from two characters until it overflows, then steps back one. If
                // all the remaining text fits, i ends past the end and the rest is appended.
                int i = 2;
                for (; i <= temp1.Length; i++)
                {
                    TheMesh.text = temp1.Substring(0, i);
                    if (TheMesh.renderer.bounds.extents.x > MaxWidth)
                    {
                        i--;
                        break;
                    }
                }
                
                if (i >= temp1.Length)
                {
                    part += temp1;
                    break;
                }
                part += temp1.Substring(0, i) + Environment.NewLine;

                foreach (BreakItem item in breakList)
                {
                    // Tags that start after the break move by the newline length. A tag pair whose
                    // end lies past the break grows its length to cover the inserted newline.
                    if (item.index >= part.Length - 1)
                    {
                        item.index += Environment.NewLine.Length;
                    }
                    else if (!string.IsNullOrEmpty(item.endStr))
                    {
                        if (item.index + item.length - item.headStr.Length >= part.Length - 1)
                        {
                            item.length += Environment.NewLine.Length;
                        }
                    }
                }

                temp1 = temp1.Substring(i);
            }
        }
        // Reversing undoes the removals in the opposite order. Size tags, recorded after the color
        // tags were gone, go back first, and within each kind the last one removed goes back
        // first, so each recorded index is valid when it is used.
        breakList.Reverse();
        foreach (BreakItem item in breakList)
        {
            part = part.Insert(item.index, item.headStr);
            if (!string.IsNullOrEmpty(item.endStr))
            {
                part = part.Insert(item.index + item.length, item.endStr);
            }
        }
        TheMesh.text = temp;
        return part;
    }

    private List<BreakItem> GetRegex(List<BreakItem> list,string str, string head, string end,out string back)
    {
        back = str;
        Regex headReg = new Regex(head, RegexOptions.IgnoreCase);
        if (!string.IsNullOrEmpty(end))
        {
            Regex endReg = new Regex(end, RegexOptions.IgnoreCase);
            // Each pass records the first opening tag, its position and the distance from it to
            // the next closing tag. It then removes the first closing tag and the first opening
            // tag.
            for (int i = 0; i < headReg.Matches(str).Count; i++)
            {
                if (endReg.Matches(back).Count > 0)
                {
                    list.Add(new BreakItem
                    {
                        headStr = headReg.Matches(back)[0].Value,
                        endStr = endReg.Matches(back.Substring(headReg.Matches(back)[0].Index))[0].Value,
                        index = headReg.Matches(back)[0].Index,
                        length = endReg.Matches(back.Substring(headReg.Matches(back)[0].Index))[0].Index,
                    });
                    back = endReg.Replace(back, string.Empty, 1);
                }
                back = headReg.Replace(back, string.Empty, 1);
            }

            return list;
        }
        else
        {
            for (int i = 0; i < headReg.Matches(str).Count; i++)
            {
                list.Add(new BreakItem
                {
                    headStr = headReg.Matches(back)[0].Value,
                    index = headReg.Matches(back)[0].Index,
                });
                back = headReg.Replace(back, string.Empty, 1);
            }
            return list;
        }
    }
}
