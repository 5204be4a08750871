/*
 * Loads localized system texts and server error descriptions and serves them by key. System texts
 * come from a bundled key=value resource, optionally overridden by a downloaded game config, and
 * are unescaped on read. Error texts are built lazily from the "system" config collection. Lookups
 * of missing keys return an empty string.
 */
using UnityEngine;
using System.Collections.Generic;

public class MyLanguageManager : mySingleton<MyLanguageManager>
{
    private Dictionary<string, string> _SystemTexts;
    private Dictionary<int, string> _ServerErrorTexts;

    #region System Text

    public void InitSysText()
    {
        this._SystemTexts = new Dictionary<string, string>();

        // Each line splits at its first '=', so values may contain '='; lines without '=' are
        // skipped, and a repeated key throws from Add.
        TextAsset res = Resources.Load<TextAsset>(NativePath.Pkg_ConfigPath + "language");
        System.IO.StringReader reader = new System.IO.StringReader(res.text);
        string line;
        while ((line = reader.ReadLine()) != null)
        {
            int index = line.IndexOf('=');
            if (index < 0)
            {
                continue;
            }
            string key = line.Substring(0, index);
            string text = line.Substring(index + 1);
            this._SystemTexts.Add(key, text);
        }
    }

    /// <summary>
    /// Keys from the downloaded config replace or add entries through the indexer, so duplicates
    /// are allowed. The config is unloaded afterwards, so a second call finds no text and returns.
    /// InitSysText must have run first.
    /// </summary>
    public void AppendSysText()
    {
        string text = mySingleton<MyConfigManager>.Instance.GetGameConfig("language");
        if (string.IsNullOrEmpty(text))
        {
            return;
        }
        System.IO.StringReader reader = new System.IO.StringReader(text);
        string line;
        while ((line = reader.ReadLine()) != null)
        {
            int index = line.IndexOf('=');
            if (index < 0)
            {
                continue;
            }
            string key = line.Substring(0, index);
            string textStr = line.Substring(index + 1);
            this._SystemTexts[key] = textStr;
        }

        mySingleton<MyConfigManager>.Instance.UnloadGameConfig("language");
    }

    public string GetSysText(string key)
    {
        if (_SystemTexts == null)
        {
            // On first use without initialization, the language falls back to "cn" before the
            // bundled resource is loaded.
            NativePath.Language = "cn";

            this.InitSysText();
        }

        if (!string.IsNullOrEmpty(key) && this._SystemTexts.ContainsKey(key))
        {
            // Regex.Unescape turns escapes stored in the file, such as \n, into the actual
            // characters.
            return System.Text.RegularExpressions.Regex.Unescape(this._SystemTexts[key]);
        }
        return string.Empty;
    }

    public string[] GetSysTextArray(string key)
    {
        string[] array = null;

        string str = this.GetSysText(key);
        if (!string.IsNullOrEmpty(str))
        {
            array = str.Split(',');
        }

        return array;
    }

    /// <summary>
    /// Picks one comma-separated entry uniformly, since Range's upper bound is exclusive for ints;
    /// the key must resolve to non-empty text.
    /// </summary>
    public string GetRandomText(string key)
    {
        string[] array = this.GetSysTextArray(key);
        int index = UnityEngine.Random.Range(0, array.Length);
        string str = array[index];
        return str;
    }

    #endregion System Text

    #region Server Error

    /// <summary>
    /// Builds the table once; if the collection is missing, the table stays null and the next call
    /// tries again.
    /// </summary>
    public void InitServerErrors()
    {
        if (this._ServerErrorTexts == null)
        {
            SystemConfigCollection collection = mySingleton<MyConfigManager>.Instance.GetCollection<SystemConfigCollection>("system");
            if  (collection != null)
            {
                this._ServerErrorTexts = new Dictionary<int, string>();
                int length = collection.SystemErrorList.Length;
                for (int i = 0; i < length; ++i)
                {
                    ServerErrorConfig config = collection.SystemErrorList[i];
                    this._ServerErrorTexts[config.id] = config.desc;
                }
            }
        }
    }

    public string GetServerNotice(int key)
    {
        this.InitServerErrors();
        string str = string.Empty;
        if (this._ServerErrorTexts.TryGetValue(key, out str))
        {
            str = System.Text.RegularExpressions.Regex.Unescape(str);
        }
        else
        {
            str = string.Empty;
        }

        return str;

    }

    public string GetClientNotice(uint key)
    {
        return string.Empty;
    }


    #endregion Server Error
}

public class ServerErrorJSON
{
    public ServerErrorConfig[] errors;
}

[System.Serializable]
public class ServerErrorConfig
{
    public int id;
    public string desc;
}
