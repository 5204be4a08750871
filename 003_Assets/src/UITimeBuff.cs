/*
 * Shows a buff icon that either stays on one sprite or alternates between two sprites on a
 * stopwatch. The component is disabled whenever it is not alternating, so Update runs only after
 * SetTwoText; SetText and Stop turn it off again.
 */
using UnityEngine;
using System.Diagnostics;

/// <summary>
/// 交替切换图片组件
/// </summary>
public class UITimeBuff : MonoBehaviour
{
    /// <summary>
    /// 展示的图片
    /// </summary>
    public tk2dSprite BuffIcon;

    Stopwatch _stopWatch;
    bool running;
    string _str1;
    string _str2;
    int _spantime;

	/// <summary>
	/// Turns the component off at startup unless SetTwoText has already started the alternation.
	/// </summary>
	void Awake ()
    {
	    if(!running)
            this.enabled = false;
	}
	
	void Update ()
    {
        if (!running)
            return;
        System.TimeSpan ts = _stopWatch.Elapsed;
        int seconds = System.Convert.ToInt32( ts.TotalSeconds );
        int count = _spantime * 2;
        int time =  seconds % count;
        // Elapsed time is rounded to the nearest whole second. With spantime 3, the icon is set to
        // str2 at 0, 6 and 12 s and to str1 at 3 and 9 s, and is left alone in between. Every
        // frame within a matching second sets the sprite again.
        if (System.Convert.ToInt32(ts.TotalSeconds) % (_spantime * 2) == 0)
        {
            BuffIcon.SetSprite(_str2);
        }
        else if (System.Convert.ToInt32(ts.TotalSeconds) % _spantime == 0)
        {
            BuffIcon.SetSprite(_str1);
        }
	}

    /// <summary>
    /// 设置两张交替的字符串，用_stopWatch 控制时间
    /// </summary>
    public void SetTwoText(string str1, string str2, int spantime)
    {
        running = true;
        this.enabled = true;
        BuffIcon.gameObject.SetActive(true);
        _stopWatch = Stopwatch.StartNew();
        _stopWatch.Start();
        _str1 = str1;
        _str2 = str2;
        _spantime = spantime;
    }

    public void SetText(string str1)
    {
        running = false;
        this.enabled = false;
        // The name "none" hides the icon instead of setting a sprite.
        if (str1.Equals("none"))
            BuffIcon.gameObject.SetActive(false);
        else
        {
            BuffIcon.gameObject.SetActive(true);
            BuffIcon.SetSprite(str1);
        }
    }

    /// <summary>
    /// 停止:防止隐藏组件后，计时器还在运行
    /// </summary>
    public void Stop()
    {
        if (_stopWatch != null)
        {
            running = false;
            _stopWatch.Stop();
            this.enabled = false;
        }
    }
}
