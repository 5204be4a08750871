using proto;

// Glue to the DataEye analytics SDK: reports the player's money after a gain or a loss, with its reason.
public static class DC_MONEY_TYPE
{
    public static void DCStat()
    {
        myDebug.Log("DataEye money: gold " + mySingleton<PlayerInfo>.Instance.gold + ", coin " + mySingleton<PlayerInfo>.Instance.coin);
    }

    public static void DCStatGain(string reason, p_player player)
    {
        myDebug.Log("DataEye gain (" + reason + "): gold " + player.gold + ", coin " + player.coin);
    }

    public static void DCStatLost(string reason, p_player player)
    {
        myDebug.Log("DataEye lost (" + reason + "): gold " + player.gold + ", coin " + player.coin);
    }
}

// Reasons of money gains reported to DataEye.
public static class DC_MONEY_GAIN
{
    public const string SIGN_CLICK = "签到";
    public const string RECHARGE_ACC_REWARD = "累计充值奖励";
    public const string RECHARGE_CONT_REWARD = "连续充值奖励";
    public const string CHARGE = "充值";
    public const string FIRST_RECHARGE = "首充奖励";
    public const string VIP_GIFT = "VIP礼包";
}
