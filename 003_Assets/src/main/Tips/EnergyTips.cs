/*
 * Rebuilds the energy tip text every frame while the tip is active. After refreshing energy it
 * uses one template while energy is below max: current time, purchase counts, time to the next
 * point, time to full, and the interval in minutes. At max it uses a second template with only the
 * time and the purchase counts. Back's height then follows the rendered text.
 */
using UnityEngine;


public class EnergyTips : DockedTips
{
    public TextMesh Content;
    public tk2dSlicedSprite Back;

    private string _tipText0;
    private string _tipText1;
    /// <summary>
    /// Two-digit hours, minutes and seconds joined by colons.
    /// </summary>
    private string _format_string = "{0:D2}:{1:D2}:{2:D2}";
    
    private void Update()
    {
        System.DateTime dateTime = GameUtility.GetDateTime(ServerTime.Time);

        MyEnergyManager.Instance.UpdateEnergy();
        if (mySingleton<PlayerInfo>.Instance.energy < mySingleton<PlayerInfo>.Instance.energy_max)
        {
            // Each template is looked up once and cached in its field for later frames.
            if (string.IsNullOrEmpty(_tipText0))
            {
                _tipText0 = mySingleton<MyLanguageManager>.Instance.GetSysText("energy_tips0");
            }

            // formate time
            int bufEnergy = mySingleton<PlayerInfo>.Instance.energy_max - mySingleton<PlayerInfo>.Instance.energy;
            // Example with ENERGY_INTERVAL 360, 3 points missing, last_refresh_time 1000 and
            // server time 1100: seconds2 = 1000 + 360 - 1100 = 260, and seconds1 = 3*360 - 360 +
            // 260 = 980, which is the time to the next point plus one interval for each later
            // point.
            int seconds1 = bufEnergy * MyEnergyManager.Instance.ENERGY_INTERVAL;
            int seconds2 = MyEnergyManager.Instance.last_refresh_time + MyEnergyManager.Instance.ENERGY_INTERVAL - ServerTime.Time;
            seconds1 = seconds1 - MyEnergyManager.Instance.ENERGY_INTERVAL + seconds2;

            Content.text = string.Format(_tipText0, Format(dateTime.Hour, dateTime.Minute, dateTime.Second), MyEnergyManager.Instance.buy_times,
                MyEnergyManager.Instance.buy_max_times, Format(seconds2), Format(seconds1), MyEnergyManager.Instance.ENERGY_INTERVAL / 60);
        }
        else
        {
            if (string.IsNullOrEmpty(_tipText1))
            {
                _tipText1 = mySingleton<MyLanguageManager>.Instance.GetSysText("energy_tips1");
            }

            Content.text = string.Format(_tipText1, Format(dateTime.Hour, dateTime.Minute, dateTime.Second), MyEnergyManager.Instance.buy_times, MyEnergyManager.Instance.buy_max_times);
        }
        // Only the height changes, to the text height plus 50; the width keeps its set value.
        Back.dimensions = new Vector2(Back.dimensions.x, Content.renderer.bounds.size.y + 50);
    }

    //距离恢复能量的剩余时间
    private string Format(int seconds)
    {
        // Splits a seconds count into hours, minutes and seconds; 3725 gives h = 1, m = 62 - 60 =
        // 2, s = 5, shown as 01:02:05.
        int h = Mathf.FloorToInt(seconds / 3600f);
        int m = Mathf.FloorToInt(seconds / 60f) - h * 60;
        int s = seconds % 60;
        return Format(h, m, s);
    }

    //倒计时
    private string Format(int hours, int minutes, int seconds)
    {
        string formatedStr = string.Format(_format_string, hours, minutes, seconds);

        return formatedStr;
    }

    protected override void _SetData(ITipData value)
    {
        base._SetData(value);
    }
}
