/*
 * Guild daily sign-in popup. On activation it asks the server for the sign state and shows the
 * reward for the player's current level from GuildSingMap: the first goods count, name and icon.
 * The toggle drives signing: switching it off clears IsSignPoint and sends guildSign. setSignState
 * turns the toggle on only for state 0, and a successful setSign reply forces it off.
 */
using UnityEngine;
using proto;
using ProtoBuf;

public class UIGuildSign : UIPopBase {
    public TextMesh DescText;
    public TextMesh DescText1;
    public TextMesh DescText2;
    public tk2dClippedSprite Icon_1;
    public tk2dClippedSprite Icon_2;
    public tk2dUIToggleButton SignBtn;

    protected override void _Awake() {
        SignBtn.OnToggle += SignBtn_OnToggle;
    }

    void SignBtn_OnToggle(tk2dUIToggleButton obj) {
        if(!obj.IsOn) {
            mySingleton<MyGuildManage>.Instance.IsSignPoint = false;
            mySingleton<MyNetManager>.Instance.guildController.guildSign();
        }
    }

    protected override void _OnActived() {
        base._OnActived();
        mySingleton<MyNetManager>.Instance.guildController.signState();

        // Reads GuildSingMap at the player's level and index 0 of goods_tid and goods_num, so it
        // expects an entry for that level with at least one reward.
        GoodsConfig _goods = MyGoodsManager.Instance.GetGoodsConfig(mySingleton<MyGuildManage>.Instance.GuildSingMap[mySingleton<PlayerInfo>.Instance.level].goods_tid[0]);

        DescText1.text = string.Format("×{0} {1}", mySingleton<MyGuildManage>.Instance.GuildSingMap[mySingleton<PlayerInfo>.Instance.level].goods_num[0], _goods.name);

        Icon_1.SetSprite(mySingleton<MyResourceManager>.Instance.GetGoodsAtlas(), "Item" + _goods.icon);
        // The description text is wrapped by StringUtil.WarpWord at 34.
        DescText.text = StringUtil.WarpWord(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_sign_desc"), 34);

    }

    public override void Dispose() {
        base.Dispose();
    }

    public void setSign(System.Collections.Generic.List<proto.p_player> list, int result) {
        // Any result other than 1 leaves the toggle as it is.
        if(result == 1) {
            SignBtn.IsOn = false;
        }
    }

    public void setSignState(int signState) {
        if(signState == 0) {
            SignBtn.IsOn = true;
        }else {
            SignBtn.IsOn = false;
        }

    }
}
