/*
 * Fetches the server notice and decides whether to pop it up, then removes itself. Detect reads
 * the close timestamp that UIServerNotice saves and starts an HTTP load. The result, timeout,
 * fault and early-error paths all end in Destroy(this), and OnDestroy then releases the loader and
 * the connector. A notice is shown when its text differs from the copy stored in PlayerPrefs, or
 * when a new day has begun since the last close.
 */
using System;
using System.Text;
using Misc.Core.Signals;
using Misc.Networking.Rpc;
using Misc.Networking.Rpc.Multiplicators;
using UnityEngine;

/// <summary>
/// 系统公告检测器
/// </summary>
public class ServerNoticeDetector : MonoBehaviour
{
    HttpConnector _connector;
    TokenMultiplicator<UnityEngine.Object> _loader;
    UIServerNotice _noticeUI;
    bool _sameDay;
    /// <summary>
    /// Starts true, and while it is true OnResult throws the notice away, so a caller must clear it
    /// before the load completes.
    /// </summary>
    public bool IsNewComer = true;

    public void Detect()
    {
        DateTime now;
        DateTime time;
        // If reading the saved timestamp or either time conversion throws, the error is logged and
        // no request is made.
        try
        {
            int sec = PlayerPrefs.GetInt(GameUtility.GetPlayerIdentifier("notice_timestamp"));
            now = GameUtility.GetDateTime(ServerTime.Time);
            time = GameUtility.GetDateTime(sec);
        }
        catch (Exception ex)
        {
            Debug.LogError(ex.Message);
            Destroy(this);
            return;
        }

        // Example: a stored close on day 40 and now on day 41 of the same year gives false, so an
        // unchanged notice shows again.
        _sameDay = !(now.Year > time.Year || now.DayOfYear > time.DayOfYear);

        _connector = new HttpConnector();
        _connector.Timeout = 8f;
        _connector.OnTimeout.Connect(OnTimeOut);
        _connector.FaultHandler = OnFault;

        _loader = new TokenMultiplicator<UnityEngine.Object>
        {
            Connector = _connector,
            ResponseExtractor = OnResponse,
        };

        // The timestamp query makes each request URL distinct down to the second.
        _loader.Load(string.Format("~" + URL.NoticeURL, UIGateway.SERVER_ID) + "?" + System.DateTime.Now.ToString("yyyyMMddHHmmss"), OnResult);
    }

    UnityEngine.Object OnResponse(WWW response)
    {
        return response.assetBundle;
    }

    void OnResult(object result)
    {
        if (IsNewComer)
        {
            Destroy(this);
            return;
        }

        if (mySingleton<MyUIManager>.Instance.UI_Control != null && mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer != null)
        {
            UIBase ui = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop();
            if (ui != null && ui.Name == UIConfig.ui_CardAcquired)
            {
                Destroy(this);
                return;
            }
        }
        if (!mySingleton<MyTutorialManager>.Instance.IsTriggering())
        {
            AsyncToken token = result as AsyncToken;

            if (!string.IsNullOrEmpty(token.Response.text))
            {
                string old = PlayerPrefs.GetString(GameUtility.GetPlayerIdentifier("notice_content"));
                // Saving the text before display keeps the same text from showing again on the
                // same day.
                if (old != token.Response.text || !_sameDay)
                {
                    old = token.Response.text;

                    PlayerPrefs.SetString(GameUtility.GetPlayerIdentifier("notice_content"), token.Response.text);
                    PlayerPrefs.Save();

                    System.IO.StringReader read = new System.IO.StringReader(token.Response.text);
                    System.Text.StringBuilder sbb = new System.Text.StringBuilder();
                    string line = string.Empty;
                    while ((line = read.ReadLine()) != null)
                    {
                        // Lines holding '<' keep their tags intact, and the others go through
                        // StringUtil.WarpWord with 32.
                        if (line.Contains("<"))
                        {
                            sbb.AppendLine(line);
                        }
                        else
                        {
                            sbb.AppendLine(StringUtil.WarpWord(line,32));
                        }
                    }

                    _noticeUI = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_ServerNotice, 0) as UIServerNotice;
                    _noticeUI.SetNotice(sbb.ToString());
                }
            }
            else
            {
                // Clearing the stored copy makes the next non-empty notice count as new.
                PlayerPrefs.DeleteKey(GameUtility.GetPlayerIdentifier("notice_content"));
                PlayerPrefs.Save();
            }
        }

        Destroy(this);
    }

    void OnTimeOut(params object[] parameters)
    {
        Destroy(this);
    }

    void OnFault(object fault)
    {
        Destroy(this);
    }

    void OnDestroy()
    {
        // Both fields are null when Detect failed early or never ran.
        if (_loader != null)
        {
            _loader.UnloadAll();
        }

        if (_connector != null)
        {
            _connector.Dispose();
        }
    }
}
