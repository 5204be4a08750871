/*
 * Popup for picking or changing the player name. _Awake loads comma-separated first, middle and
 * surname pools from game config, then unloads those config entries, so the arrays hold the only
 * copy. Each activation fills the input with the current name or a random one. The OK toggle turns
 * on only for a non-empty name that differs from the current one. OK sends the change directly for
 * a player without a name and asks for confirmation otherwise.
 */
using UnityEngine;
using System.Text.RegularExpressions;

public class UIChangeName : UIPopBase
{
    public tk2dUIItem ButtonOK;
    public tk2dUIItem ButtonCancel;
    public tk2dUIItem ButtonRandom;

    public tk2dUITextInputEx TextInput;
    public tk2dUIToggleButton ButtonToggleOk;

    string[] _firstnames;
    string[] _middlenames;
    string[] _surnames;

    protected override void _Awake()
    {
        ButtonOK.OnClickUIItem+=OnButtonClick;
        ButtonCancel.OnClickUIItem+=OnButtonClick;
        ButtonRandom.OnClickUIItem += OnButtonClick;

        TextInput.OnTextChange += OnTextChange;

        string sfirst = Regex.Unescape(mySingleton<MyConfigManager>.Instance.GetGameConfig("firstname"));
        string smiddle = Regex.Unescape(mySingleton<MyConfigManager>.Instance.GetGameConfig("middlename"));
        string slast = Regex.Unescape(mySingleton<MyConfigManager>.Instance.GetGameConfig("surname"));
        mySingleton<MyConfigManager>.Instance.UnloadGameConfig("firstname");
        mySingleton<MyConfigManager>.Instance.UnloadGameConfig("middlename");
        mySingleton<MyConfigManager>.Instance.UnloadGameConfig("surname");

        // Split gives one entry per comma-separated value, empty ones included.
        _firstnames = sfirst.Split(',');
        _middlenames = smiddle.Split(',');
        _surnames = slast.Split(',');
    }

    protected override void _OnActived()
    {
        base._OnActived();
        Init();
    }

    public void Init()
    {
        // Init is public, so it can be called again to reset the input.
        TextInput.Text = string.IsNullOrEmpty(mySingleton<PlayerInfo>.Instance.playerName)
                        ? RandomName()
                        : mySingleton<PlayerInfo>.Instance.playerName;
        OnTextChange();
    }

    string RandomName()
    {
        // The three parts are joined with no separator.
        return _firstnames[UnityEngine.Random.Range(0, _firstnames.Length - 1)]
               + (_middlenames.Length > 0 ? _middlenames[UnityEngine.Random.Range(0, _middlenames.Length - 1)] : " ")
               + _surnames[UnityEngine.Random.Range(0, _surnames.Length - 1)];
    }

    void OnTextChange(tk2dUITextInputEx input =null)
    {
        // Example: with the current name 'Ann', an input of 'Ann' or an empty input leaves the
        // toggle off.
        ButtonToggleOk.IsOn = !string.IsNullOrEmpty(TextInput.Text) && TextInput.Text != mySingleton<PlayerInfo>.Instance.playerName;
    }

    void OnButtonClick(tk2dUIItem item)
    {
        if (item == ButtonOK)
        {
            // A first naming needs no confirmation.
            if (string.IsNullOrEmpty(mySingleton<PlayerInfo>.Instance.playerName))
            {
                SendChangeName();
            }
            else
            {
                mySingleton<MyUIManager>.Instance.ShowMessageBox(
                mySingleton<MyLanguageManager>.Instance.GetSysText("changename_tint"),
                UIMessageBoxType.OkCancel,
                type =>
                {
                    if (type == UIMessageBoxConfirmType.OK)
                    {
                        SendChangeName();
                    }
                    else
                    {
                        // Cancelling checks the toggle again for the unchanged text.
                        OnTextChange();
                    }
                });
            }
        }
        else if (item == ButtonCancel)
        {
            Close();
        }
        else if (item == ButtonRandom)
        {
            TextInput.Text = RandomName();
            OnTextChange();
        }
    }

    void SendChangeName()
    {
        // This only sends the request; the popup does not close here and the stored name is not
        // updated here.
        mySingleton<MyNetManager>.Instance.playerController.ChangeName(TextInput.Text);
    }
}
