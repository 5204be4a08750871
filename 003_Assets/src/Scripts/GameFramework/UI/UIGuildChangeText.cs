/*
 * Shared text input popup for guild features. Each activation reads the mode (GuildInputType) and
 * prefill data from MyGuildManage, so both must be set there before the popup is shown. The mode
 * sets the maximum length, decides whether the text must parse as an integer, and picks where
 * SendChange delivers it: a guild or guild-war controller request, or a field on MyGuildManage.
 * ButtonToggleOk is on only when the text is non-empty and differs from the prefill.
 */
using System;
using UnityEngine;
using proto;

public class UIGuildChangeText : UIPopBase {
    public tk2dUIItem ButtonOK;
    public tk2dUIItem ButtonCancel;
    public tk2dUITextInputEx TextInput;
    public tk2dUIToggleButton ButtonToggleOk;
    public TextMesh Title;

    int i;
    GuildInputType _inputType;
    InputTextData _inputTextData;
    bool first = true;

    protected override void _Awake() {
        ButtonOK.OnClickUIItem += OnButtonClick;
        ButtonCancel.OnClickUIItem += OnButtonClick;
        TextInput.OnTextChange += OnTextChange;
    }

    protected override void _OnActived() {
        base._OnActived();
        Init();
    }
    public void Init() {
        // Limits per mode: 20 for member messages, 11 for names and searches, 50 for notices, 2
        // for the three numeric modes; none and unlisted modes keep the previous limit.
        _inputType = mySingleton<MyGuildManage>.Instance.InputType;
        // 设置最大长度
        switch (_inputType) {
            case GuildInputType.none:
                break;
            case GuildInputType.member_msg:
				TextInput.maxCharacterLength = 20;
                break;
            case GuildInputType.guild_create_name:
				TextInput.maxCharacterLength = 11;
                break;
            case GuildInputType.guild_notice:
				TextInput.maxCharacterLength = 50;
                break;
            case GuildInputType.guild_level:
				TextInput.maxCharacterLength = 2;
                break;
            case GuildInputType.guild_search:
				TextInput.maxCharacterLength = 11;
                break;
            case GuildInputType.guild_create_notice:
				TextInput.maxCharacterLength = 50;
                break;
            case GuildInputType.guild_war_setting_limitlevel:
                TextInput.maxCharacterLength = 2;
                break;
            case GuildInputType.guild_war_change_max:
                TextInput.maxCharacterLength = 2;
                break;
            default:
                break;
        }
        _inputTextData = mySingleton<MyGuildManage>.Instance.InputData;
        //提示文本
        Title.text = _inputTextData.title;
        //更换文本
        TextInput.Text = _inputTextData.input.Replace("\n", string.Empty);
    }
    /// <summary>
    /// 修改文本
    /// </summary>
    /// <param name="input"></param>
    void OnTextChange(tk2dUITextInputEx input = null) {
        // The three numeric modes also require the text to parse as an int, and isInt shows its
        // tint message on each failing change.
        if(_inputType == GuildInputType.guild_level || _inputType == GuildInputType.guild_war_change_max || _inputType == GuildInputType.guild_war_setting_limitlevel) {
            ButtonToggleOk.IsOn = !string.IsNullOrEmpty(TextInput.Text) && TextInput.Text != _inputTextData.input && isInt(TextInput.Text);
        }else {
            ButtonToggleOk.IsOn = !string.IsNullOrEmpty(TextInput.Text) && TextInput.Text != _inputTextData.input;
        }
    }
    /// <summary>
    /// 按钮
    /// </summary>
    /// <param name="item"></param>
    void OnButtonClick(tk2dUIItem item) {
        if (item == ButtonOK) {
            // OK sends directly when the prefill was empty or the mode is anything but none. Only
            // in none mode with a non-empty prefill does it first ask for confirmation with
            // _inputTextData.message, and cancelling that box re-runs OnTextChange to refresh the
            // toggle.
            if (string.IsNullOrEmpty(_inputTextData.input) || _inputType != GuildInputType.none) {
                SendChange();
                Close();
            }else {
                mySingleton<MyUIManager>.Instance.ShowMessageBox(_inputTextData.message, UIMessageBoxType.OkCancel, (UIMessageBoxConfirmType type) => {
                    if(type == UIMessageBoxConfirmType.OK) {
                        SendChange();
                    }else {
                        OnTextChange();
                    }
                });
            }
            
        }else if (item == ButtonCancel) {
            Close();
        }
    }

    /// <summary>
    /// 判断为整形
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    bool isInt(string str) {
        int _int;
        // Surrounding spaces are trimmed first, so " 7" counts as an integer; otherwise the
        // guild_changeText_isint tint is shown and false returned.
        if (int.TryParse(str.Trim(), out _int)) {
            return true;
        }else {
            mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_changeText_isint"));
            return false;
        }
        
    }

    /// <summary>
    /// 发送修改
    /// </summary>
    void SendChange() {
        // Create-name, create-notice and search modes only store the text on MyGuildManage. Member
        // message, notice and level send guild controller requests. The two war modes call the
        // guild-war controller with Defend_id or Defend_type from MyGuildWarManage.
        switch (_inputType) {
            case GuildInputType.none:
                break;
            case GuildInputType.member_msg:
                mySingleton<MyNetManager>.Instance.guildController.changePlayerMsg(TextInput.Text);
                break;
            case GuildInputType.guild_create_name:
                mySingleton<MyGuildManage>.Instance.CreateGuildData.guildname = TextInput.Text;
                break;
            case GuildInputType.guild_create_notice:
                mySingleton<MyGuildManage>.Instance.CreateGuildData.guildnotice = TextInput.Text;
                break;
            case GuildInputType.guild_notice:
                mySingleton<MyNetManager>.Instance.guildController.changeNotice(TextInput.Text);
                break;
            case GuildInputType.guild_level:
                mySingleton<MyNetManager>.Instance.guildController.changeLevelLimit(int.Parse(TextInput.Text));
                break;
            case GuildInputType.guild_search:
                mySingleton<MyGuildManage>.Instance.SearchText = TextInput.Text;
                break;
            case GuildInputType.guild_war_change_max:
                mySingleton<MyNetManager>.Instance.guildwarcontroller.SetDefenderLimit(mySingleton<MyGuildWarManage>.Instance.Defend_id, int.Parse(TextInput.Text));
                break;
            case GuildInputType.guild_war_setting_limitlevel:
                mySingleton<MyNetManager>.Instance.guildwarcontroller.SetDefendLevelLimit(mySingleton<MyGuildWarManage>.Instance.Defend_type, int.Parse(TextInput.Text));
                break;
            default:
                break;
        }
        // Closes the popup after every mode, including none.
        Close();
    }

}
