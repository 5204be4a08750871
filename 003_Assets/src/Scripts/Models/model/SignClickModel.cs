/*
 * Three handlers for sign-in replies share one pattern. setData decodes the reply, records a gain
 * stat, prepares a player info model from the first player change if there is one, and copies the
 * first sign state into the sign manager. Update then queues that player model, shows awards or a
 * server notice, and refreshes a sign panel that sits on top of the current layer.
 */
using ProtoBuf;
using proto;
using System.IO;
using model;

/// <summary>
/// Handles the reply to a normal sign-in; its Update shows a single goods award on success.
/// </summary>
public class SignClickModel : Model
{
    private m_player_sign_toc message;
    /// <summary>
    /// Stays null when the reply has no player change; Update checks for null before queuing it.
    /// </summary>
    private GetPlayerInfoModel playerModel;
    public SignClickModel()
        : base()
    { }

    public override void setData(MemoryStream stream)
    {
        message = new m_player_sign_toc();
        mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
        myDebug.ProtoLog(11024, message, 2);

        if (message.player_change.Count > 0)
        {
            DC_MONEY_TYPE.DCStatGain(DC_MONEY_GAIN.SIGN_CLICK, message.player_change[0]);
            playerModel = new GetPlayerInfoModel();
            playerModel.setData(message.player_change[0]);
        }

        // SignInfo is replaced only when sign_state has an entry, so an empty list leaves the
        // previous state in place.
        if (message.sign_state.Count > 0)
            mySingleton<MySignManager>.Instance.SignInfo = message.sign_state[0];
    }

    public override bool Update()
    {
        if (message.result == (int)ServerNoticeTable.SUCCESS)
        {
            // A goods_tid of zero or less shows no award panel, but the backpack is still
            // re-requested.
            if (message.goods_tid > 0)
            {
                UIAwardPanel panel = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_AwardPanel) as UIAwardPanel;
                // Builds one-element arrays; for example goods_tid 5 and goods_num 2 give a single
                // award of 2 of item 5.
                panel.SetAwards(new AwardData
                {
                    goods_num = new int[] { message.goods_num },
                    goods_tid = new int[] { message.goods_tid }
                });
                panel.SetTitle(mySingleton<MyLanguageManager>.Instance.GetSysText("sign_awards_tint"));
            }
            mySingleton<MyNetManager>.Instance.goodsController.GetGoodsList(GoodsLocation.Backpack);
        }
        else
        {
            mySingleton<MyUIManager>.Instance.UI_TextTint.Show(
                mySingleton<MyLanguageManager>.Instance.GetServerNotice(message.result));
        }

        // The player model is queued whatever the result, as long as setData built one.
        if (playerModel != null)
            mySingleton<MyModelManager>.Instance.AddModel(playerModel);

        // The sign panel is refreshed on success and failure alike, after SignInfo was updated in
        // setData.
        UISign sign = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UISign;
        if (sign != null)
            sign.UpdateSignInfo();
        return false;
    }
}
/// <summary>
/// Same flow as SignClickModel for the sign_old reply, including the same award title text key.
/// </summary>
public class SignPatchClickModel : Model
{
    private m_player_sign_old_toc message;
    private GetPlayerInfoModel playerModel;
    public SignPatchClickModel()
        : base()
    { }

    public override void setData(MemoryStream stream)
    {
        message = new m_player_sign_old_toc();
        mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
        myDebug.ProtoLog(11025, message, 2);

        // Records the gain under the same SIGN_CLICK category as a normal sign-in.
        if (message.player_change.Count > 0)
        {
            DC_MONEY_TYPE.DCStatGain(DC_MONEY_GAIN.SIGN_CLICK, message.player_change[0]);
            playerModel = new GetPlayerInfoModel();
            playerModel.setData(message.player_change[0]);
        }

        if (message.sign_state.Count > 0)
            mySingleton<MySignManager>.Instance.SignInfo = message.sign_state[0];
    }

    public override bool Update()
    {
        if (message.result == (int)ServerNoticeTable.SUCCESS)
        {
            if (message.goods_tid > 0)
            {
                UIAwardPanel panel = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_AwardPanel) as UIAwardPanel;
                panel.SetAwards(new AwardData
                {
                    goods_num = new int[] { message.goods_num },
                    goods_tid = new int[] { message.goods_tid }
                });
                panel.SetTitle(mySingleton<MyLanguageManager>.Instance.GetSysText("sign_awards_tint"));
            }
            mySingleton<MyNetManager>.Instance.goodsController.GetGoodsList(GoodsLocation.Backpack);
        }
        else
        {
            mySingleton<MyUIManager>.Instance.UI_TextTint.Show(
                mySingleton<MyLanguageManager>.Instance.GetServerNotice(message.result));
        }

        if (playerModel != null)
            mySingleton<MyModelManager>.Instance.AddModel(playerModel);

        UISign sign = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UISign;
        if (sign != null)
            sign.UpdateSignInfo();
        return false;
        
    }
}
/// <summary>
/// Handles a sign treasure reply; Update shows awards whenever the treasure id resolves to a
/// config, with no branch on result.
/// </summary>
public class GetSignTreasureModel : Model
{
    private m_player_sign_get_treasure_toc message;
    private GetPlayerInfoModel playerModel;
    public GetSignTreasureModel()
        : base()
    { }

    public override void setData(MemoryStream stream)
    {
        message = new m_player_sign_get_treasure_toc();
        mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
        myDebug.ProtoLog(11026, message, 2);

        if (message.player_change.Count > 0)
        {
            DC_MONEY_TYPE.DCStatGain(DC_MONEY_GAIN.SIGN_CLICK, message.player_change[0]);
            playerModel = new GetPlayerInfoModel();
            playerModel.setData(message.player_change[0]);
        }

        if (message.sign_state.Count > 0)
            mySingleton<MySignManager>.Instance.SignInfo = message.sign_state[0];
    }

    public override bool Update()
    {
        if (playerModel != null)
            mySingleton<MyModelManager>.Instance.AddModel(playerModel);

        // A treasure id with no config skips the award panel; the sign panel is still refreshed
        // below.
        SignTreasureConfig signTreasure = mySingleton<MySignManager>.Instance.GetSignTreasureConfig(message.treasure_id);
        if (signTreasure != null)
        {
            UIAwardPanel panel = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_AwardPanel) as UIAwardPanel;
            panel.SetTitle(mySingleton<MyLanguageManager>.Instance.GetSysText("sign_treasure_tint3"));
            // The config arrays are cloned so the award panel holds its own copies.
            panel.SetAwards(new AwardData
            {
                goods_tid = (int[])signTreasure.goods_tid.Clone(),
                goods_num = (int[])signTreasure.num.Clone()
            });
        }

        UISign sign = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UISign;
        if (sign != null)
            sign.UpdateSignInfo();

        return false;
    }
}
