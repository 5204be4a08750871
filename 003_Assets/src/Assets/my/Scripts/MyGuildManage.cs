/*
 * Holds the player's guild state and guild configuration as a singleton, plus a static helper that
 * wraps rich text to a width. Initialize loads the common rules and the sign-in rewards, keyed by
 * level, from the "guild" config collection once. Server replies flow into InitGuild, getGuildInfo
 * and UpdateGuild. These store the single guild record and set IsGuild, and depending on the
 * IsInit and IsSign flags they send follow-up requests through the guild network controller. The
 * isPoint and isSignPoint flags feed the Guild track-point detector registered by
 * InitTrackDetectors, and leaving, being kicked or a disband clears them.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System;

public class MyGuildManage : mySingleton<MyGuildManage>
{
    private bool _Initialized = false;
    private GuildCommonConfig guildConfig = new GuildCommonConfig();
    /// <summary>
    /// Sign-in reward rules keyed by level; a later config with the same level overwrites an
    /// earlier one.
    /// </summary>
    private Dictionary<int,GuildSignConfig> guildSingMap = new Dictionary<int, GuildSignConfig>();
    private proto.t_guild_info myGuildInfo = new proto.t_guild_info();
    private bool isPoint = false;
    private bool isSignPoint = false;
    /// <summary>
    /// Starts true and is switched by each server reply; InitGuild reads the previous value before
    /// updating it.
    /// </summary>
    private bool isGuild = true;
    private bool isCreate = false;
    private GuildInputType inputType;
    private InputTextData inputData;
    private CreateGuildData createGuildData = new CreateGuildData();
    /// <summary>
    /// isInit gates the join-member-list request for guild_pos 1 and isSign gates the sign-state
    /// request; both are set from outside through their properties.
    /// </summary>
    private bool isInit = true;
    private bool isSign = true;
    private string searchText;



    public bool IsSignPoint
    {
        get { return isSignPoint; }
        set { isSignPoint = value; }
    }
    public bool IsSign
    {
        get { return isSign; }
        set { isSign = value; }
    }
    public bool IsInit
    {
        get { return isInit; }
        set { isInit = value; }
    }
    public string SearchText
    {
        get { return searchText; }
        set { searchText = value; }
    }
    public bool IsCreate
    {
        get { return isCreate; }
        set { isCreate = value; }
    }
    public CreateGuildData CreateGuildData
    {
        get { return createGuildData; }
        set { createGuildData = value; }
    }
    public InputTextData InputData
    {
        get { return inputData; }
    }
    public GuildInputType InputType
    {
        get { return inputType; }
    }
    public bool IsPoint
    {
        get { return isPoint; }
        set { isPoint = value; }
    }
    public GuildCommonConfig GuildConfig
    {
        get { return guildConfig; }
    }
    public Dictionary<int, GuildSignConfig> GuildSingMap
    {
        get { return guildSingMap; }
    }
    public proto.t_guild_info MyGuildInfo
    {
        get { return myGuildInfo; }
    }
    public bool IsGuild
    {
        get { return isGuild; }
    }

    /// <summary>
    /// Runs once; later calls return at once because _Initialized stays true after the first full
    /// load.
    /// </summary>
    public void Initialize()
    {
        if (_Initialized == false)
        {
            GuildConfigCollection guildConfigCollection = mySingleton<MyConfigManager>.Instance.GetCollection<GuildConfigCollection>("guild");
            this.InitCommonConfig(guildConfigCollection);
            this.InitSignConfigList(guildConfigCollection);
            _Initialized = true;
        }
    }
    public void InitTrackDetectors()
    {
        mySingleton<MyTrackPointManager>.Instance.RegisterDetector(TrackPointType.Guild, this.ShowPoint);
    }
    /// <summary>
    /// Detector for TrackPointType.Guild; the parameter is ignored, and the result is true when
    /// either the general or the sign-in point flag is set.
    /// </summary>
    public bool ShowPoint(int pram = 0)
    {
        return isPoint||isSignPoint;
        
    }
    private void InitSignConfigList(GuildConfigCollection collection)
    {
        List<GuildSignConfig> list = collection.SignConfigList;
        foreach (GuildSignConfig config in list)
        {
            guildSingMap[config.level] = config;
        }
    }
    private void InitCommonConfig(GuildConfigCollection collection)
    {
        guildConfig = collection.CommonConfig;
        
    }
    /// <summary>
    /// A list with exactly one entry means the player is in a guild; any other count, including
    /// zero, clears IsGuild and keeps the previous myGuildInfo.
    /// </summary>
    public void InitGuild(List<proto.t_guild_info> list)
    {
        if (list.Count == 1)
        {
             myGuildInfo  = list[0];
             if (list[0].guild_pos == 1&& isInit)
             {
                 mySingleton<MyNetManager>.Instance.guildController.getJoinMemberList();
             }
             // isGuild still holds the result of the previous reply here, so sign state is
             // requested only if the player was already marked as in a guild (it starts true).
             if (isSign&&isGuild)
             {
                 mySingleton<MyNetManager>.Instance.guildController.signState();
             }
             isGuild = true;
        }
        else
        {
            isGuild = false;
        }
    }
    /// <summary>
    /// Same as InitGuild, but it never requests the sign state.
    /// </summary>
    public void getGuildInfo(List<proto.t_guild_info> list)
    {
        if (list.Count == 1)
        {
            myGuildInfo = list[0];
            if (list[0].guild_pos == 1 && isInit)
            {
                mySingleton<MyNetManager>.Instance.guildController.getJoinMemberList();
            }
            isGuild = true;
        }
        else
        {
            isGuild = false;
        }
    }
    /// <summary>
    /// Accepts the record only when result is 1 and exactly one guild is returned; otherwise
    /// IsGuild becomes false.
    /// </summary>
    public void UpdateGuild(List<proto.t_guild_info> list, int result)
    {
        if (list.Count == 1 && result == 1)
        {
            myGuildInfo = list[0];
            isGuild = true;
            if (isSign)
            {
                mySingleton<MyNetManager>.Instance.guildController.signState();
            }
        }
        else
        {
            isGuild = false;
        }
    }
    /// <summary>
    /// Re-requests the guild info so its reply refreshes state, then shows the apply-success text
    /// with the guild name filled into its placeholder.
    /// </summary>
    public void setApplySucc(int guildID,string guildName)
    {
        mySingleton<MyNetManager>.Instance.guildController.getGuildInfo();
        mySingleton<MyUIManager>.Instance.UI_TextTint.Show(string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_applysucc"),guildName));
    }
    /// <summary>
    /// The list is not read and only result 1 clears the flags, which is why setBeKick and
    /// setBeDisband pass null and 1.
    /// </summary>
    public void setLeaveGuild(List<proto.t_guild_info> _list, int result)
    {
        if (result == 1)
        {
           
            isPoint = false;
            isGuild = false;
        }
    }
    public void setBeKick()
    {
        mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_bekick"));

        setLeaveGuild(null,1);
    }
    public void setBeDisband()
    {
        mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_bedisband"));
        setLeaveGuild(null, 1);
    }
    public void setInputText(GuildInputType type,InputTextData data)
    {
        // Stores a new InputTextData built from the caller's input, message and title together
        // with the type, then opens the ui_ChangeGuildText panel that reads them.
        inputData = new InputTextData(data.input, data.message, data.title); 
        inputType = type;
        mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_ChangeGuildText,0);
    }
    /// <summary>
    /// An icon of 0 means none was chosen: it falls back to icon 1 and also writes 1 into
    /// CreateGuildData.icon; any other value is returned as its decimal text.
    /// </summary>
    public string defultIcon(int icon)
    {
        if (icon == 0)
        {
            createGuildData.icon = 1;
            return "1";
        }
        else
        {
            return icon.ToString();
        }
         
    }
    /// <summary>
    /// Wraps text for a TextMesh so that no line's rendered half-width exceeds MaxWidth, while
    /// keeping &lt;color&gt; tags intact. Tags are stripped first so only visible characters are
    /// measured, breaks are inserted greedily, and the tags are then put back at adjusted
    /// positions. The mesh's text is borrowed for measuring and restored before returning.
    /// </summary>
    public static string BreakLine(string part, TextMesh TheMesh, float MaxWidth)
    {
        // A literal backslash-n in the source text becomes a real line break before measuring.
        part = part.Replace("\\n", System.Environment.NewLine);
        List<BreakItem> list = new List<BreakItem>();
        // part now holds the text without color tags, and list records where each tag pair sat in
        // that stripped text.
        list = GetRegex(list, part, "<color=#[\\w]{6,8}>", "</color>", out part);
        var tempStr = TheMesh.text;
        TheMesh.text = part;

        // bounds.extents is half the rendered size, so MaxWidth is compared against half the line
        // width.
        if (TheMesh.renderer.bounds.extents.x > MaxWidth)
        {
            string newString = part;
            part = string.Empty;
            while (true)
            {
                int j;
                // Grows the prefix one character at a time, starting from two, until it is too
                // wide; j then steps back to the last length that fit. If nothing overflowed, j
                // ends at Length + 1.
                for (j = 2; j <= newString.Length; j++)
                {
                    TheMesh.text = newString.Substring(0, j);
                    if (TheMesh.renderer.bounds.extents.x > MaxWidth)
                    {
                        j--;
                        break;
                    }
                }

                // The remainder fits, or is shorter than two characters, so it becomes the last
                // line.
                if (j >= newString.Length)
                {
                    part += newString;
                    break;
                }
                // Example: for newString "abcdef" overflowing at j = 4, j steps back to 3, so
                // "abc" plus a newline is appended and "def" is measured next.
                part = part + newString.Substring(0, j) + System.Environment.NewLine;
                foreach (BreakItem bk in list)
                {

                    // A tag whose position lies at or after the inserted break moves right by the
                    // newline length. A tag starting before the break whose content reaches past
                    // it grows its length instead, so the closing tag still lands after the same
                    // characters.
                    if (bk.index >= part.Length - 1)
                    {
                        bk.index += System.Environment.NewLine.Length;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(bk.endStr))
                        {
                            if (bk.index + bk.length - bk.headStr.Length >= part.Length - 1)
                            {
                                bk.length += System.Environment.NewLine.Length;
                            }
                        }
                    }

                }
                newString = newString.Substring(j);

            }
        }
 

        // Indices refer to the stripped text, so tags are inserted from last to first; inserting
        // an earlier tag then shifts the later ones, already placed, along with their text.
        list.Reverse();
        foreach (BreakItem bk in list)
        {
            part = part.Insert(bk.index, bk.headStr);
            if (!string.IsNullOrEmpty(bk.endStr))
            {
               
                    // length already counts the opening tag, so once the head is inserted, index +
                    // length is the spot right after the enclosed text.
                    part = part.Insert(bk.index + bk.length, bk.endStr);
            }
           
    
        }
        TheMesh.text = tempStr;
        return part;
    }
    /// <summary>
    /// Removes every match of head, and of end when given, from str into back, recording each
    /// removed tag as a BreakItem. Each pass takes the first remaining head and stores its index in
    /// back. For paired tags it stores length as the distance from that head to the next end,
    /// measured with the head still present. Example: "&lt;color=#ff0000&gt;ab&lt;/color&gt;c"
    /// gives index 0, length 17 and back "abc".
    /// </summary>
    private static List<BreakItem> GetRegex(List<BreakItem> list, string str, string head, string end, out string back)
    {
        back = str;
        Regex regOb = new Regex(head,RegexOptions.IgnoreCase);




        if (!string.IsNullOrEmpty(end))
        {
            Regex endOb = new Regex(end, RegexOptions.IgnoreCase);

            // The pass count is the number of head matches in the original str; a pass with no end
            // left removes only the head and records nothing.
            for (int k = 0; k < regOb.Matches(str).Count; k++)
            { if (endOb.Matches(back).Count > 0)
                {
                   list.Add(new BreakItem() { headStr = regOb.Matches(back)[0].Value, endStr = endOb.Matches(back.Substring(regOb.Matches(back)[0].Index))[0].Value, index = regOb.Matches(back)[0].Index, length = endOb.Matches(back.Substring(regOb.Matches(back)[0].Index))[0].Index });
              

                    back = endOb.Replace(back, string.Empty, 1);
                }
                back = regOb.Replace(back, string.Empty, 1);
            }
        }
        else
        {
            // Unpaired tags keep only the head text and its index.
            for (int k = 0; k < regOb.Matches(str).Count; k++)
            {

                list.Add(new BreakItem() { headStr = regOb.Matches(back)[0].Value, index = regOb.Matches(back)[0].Index });
          

                back = regOb.Replace(back, string.Empty, 1);
            }
        }


        return list;



     
    }

}

/// <summary>
/// One stripped tag: index is its position in the tag-free text, and length is the offset from
/// there to its closing tag, head included.
/// </summary>
public class BreakItem
{
    public string headStr;
    public string endStr;
    public int index;
    public int length;
}

[Serializable]
public class GuildCommonConfig
{
    public int member_max;
    public int create_level_limit;
    public int create_gold;
    public int[] icons;
}

[Serializable]
public class GuildSignConfig
{
    public int level;
    public int[] goods_tid;
    public int[] goods_num;
   
}

public class GuildCommonConfigJsonData
{
    public GuildCommonConfig rules;
}

public class GuildSignJsonData
{
    public List<GuildSignConfig> rules;
}
