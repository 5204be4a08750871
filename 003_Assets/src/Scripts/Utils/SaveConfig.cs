using UnityEngine;

// Local settings kept between runs (account, password, patched version), in PlayerPrefs.
public static class SaveConfig
{
    public static void Set(string key, string value)
    {
        PlayerPrefs.SetString(key, value);
    }

    // Leaves value as it is when nothing is stored under key.
    public static bool Get(string key, ref string value)
    {
        string stored = PlayerPrefs.GetString(key, null);
        if (stored == null)
        {
            return false;
        }
        value = stored;
        return true;
    }

    public static void Save()
    {
        PlayerPrefs.Save();
    }
}
