/*
 * Runs the server-selection screen shown before login. On activation it downloads a zip from
 * URL.GetGateway(). From that zip it parses server.txt into GatewayJsonData, which also sets the
 * CDN, notice and app URLs, and passes version.json to the update manager. It then groups servers
 * into sections by type. UpdateGateways picks the initial server, and SetServerID publishes it
 * through the static SERVER_ID, SECTION and SERVER_CONFIG, which item views read for highlighting.
 * EnterGame passes the selected ip and port to the network layer. A download timeout or fault
 * resets the loader state and offers a retry.
 */
using System;
using System.Collections.Generic;
using ICSharpCode.SharpZipLib.Zip;
using LitJson;
using Misc.Networking.Rpc;
using Misc.Core.Signals;
using Misc.Networking.Rpc.Multiplicators;
using UnityEngine;
using System.IO;
using MemoryStream = System.IO.MemoryStream;
using Environment = System.Environment;


public class UIGateway : AbstractUIBase
{
    /// <summary>
    /// Static so the grid item views can compare their own data against the current choice.
    /// </summary>
    public static int SERVER_ID;
    public static GatewaySectionConfig SECTION;
    public static GatewayConfig SERVER_CONFIG;
    /// <summary>
    /// A non-empty value makes _OnActived return at once. It is set at the start of a load and
    /// cleared only on timeout or fault, which is what lets a retry start again.
    /// </summary>
    string _url = string.Empty;
    /// <summary>
    /// Ends as the id of the last list entry not in maintaining state, or stays -1 if every entry
    /// is maintaining.
    /// </summary>
    int _lastAvailServerID = -1;
    List<IGridDataHolder> _list_gateways = new List<IGridDataHolder>();
    List<IGridDataHolder> _list_sections = new List<IGridDataHolder>();
    public GameObject Container_List;
    public GameObject Container_Selected;
    public UIGatewayItem Selected;
    public tk2dUIItem SelectedUIItem;
    public UIGatewayItem Current;


    public GridLayout GatewayList;
    public GridLayout GatewaySectionList;

    public tk2dUIProgressBar Progress;
    public TextMesh ProgressDesc;

    public tk2dUIItem ButtonEnter;

    public TextMesh Label_LastLogin;
    public TextMesh Label_AllServer;
    public event Action OnGatewayInit;

    /// <summary>
    /// Token of the running download; CheckProgress reads its progress and a timeout cancels it.
    /// </summary>
    AsyncToken _token;

    /// <summary>
    /// Set in Awake and cleared in _OnDestroy.
    /// </summary>
    public static UIGateway Instance { get; private set; }

    public string Account { get; set; }

    protected override void _Awake()
    {
        GatewaySectionList.OnItemClick += OnSeccionItemClick;
        GatewayList.OnItemClick += OnGatewayItemClick;
        Current.OnClick = OnGatewayItemClick;
        SelectedUIItem.OnClick += ShowGateways; ;
        ButtonEnter.OnClick += EnterGame;

        // Both the timeout signal and any connector fault lead to OnConnectTimeout. OnBundleLoaded
        // restores the default fault handler and disconnects the timeout after a successful load.
        _loader.Connector.OnTimeout.Connect(OnConnectTimeout);

        _loader.Connector.FaultHandler = (obj) => { OnConnectTimeout(); };

        Instance = this;
    }

    protected override void _Start()
    {
        base._Start();
        ProgressDesc.text = mySingleton<MyLanguageManager>.Instance.GetSysText("gateway_loaddesc");
        Label_LastLogin.text = mySingleton<MyLanguageManager>.Instance.GetSysText("gateway_lastlogin");
        Label_AllServer.text = mySingleton<MyLanguageManager>.Instance.GetSysText("gateway_allserver");
    }

    /// <summary>
    /// Cancels and disposes the connector, then clears _token and _url so the retry button's call
    /// to _OnActived starts a fresh download.
    /// </summary>
    void OnConnectTimeout(params object[] parameters)
    {
        _loader.Connector.Cancel(_token);
        _loader.Connector.Dispose();
        _token = null;
        _url = string.Empty;
        MySystemManager.Instance.UpdateSignal.Disconnect(CheckProgress);
        mySingleton<MyUIManager>.Instance.UI_FatalMessage.Message(mySingleton<MyLanguageManager>.Instance.GetSysText("gateway_failed"), mySingleton<MyLanguageManager>.Instance.GetSysText("gateway_retry"), () => _OnActived());
    }

    void EnterGame()
    {
        // A forced app update blocks entry and only offers the app store link.
        if (GameInfo.UpType == UpDateType.AppForceUpdate)
        {
            mySingleton<MyUIManager>.Instance.ShowMessageBox(mySingleton<MyLanguageManager>.Instance.GetSysText("system_update"), UIMessageBoxType.SingleOK, (type) =>
            {
                Application.OpenURL(URL.APP_URL);
            });
            return;
        }
        // Does nothing if no server has been selected.
        if (SERVER_CONFIG != null)
        {
            mySingleton<MyNetManager>.Instance.ip = SERVER_CONFIG.ip;
            mySingleton<MyNetManager>.Instance.port = SERVER_CONFIG.port;
            mySingleton<MyModelManager>.Instance.AddModel(new model.ConnectServerModel(SERVER_CONFIG.ip, SERVER_CONFIG.port), false);
            mySingleton<UserInfo>.Instance.server_id = SERVER_CONFIG.id;

            MySoundManager.Instance.AssetBundleDownload("mainbgm", null, SoundType.Bgm, true);
        }
    }

    void ShowGateways()
    {
        Container_List.SetActive(true);
        Container_Selected.SetActive(false);
    }

    void HideGateways()
    {
        Container_List.SetActive(false);
        Container_Selected.SetActive(true);
    }

    /// <summary>
    /// While loading, only the progress bar is visible.
    /// </summary>
    void ShowProgress()
    {
        Progress.gameObject.SetActive(true);
        Container_List.SetActive(false);
        Container_Selected.SetActive(false);
    }

    void HideProgress()
    {
        Progress.gameObject.SetActive(false);
        Container_List.SetActive(false);
        Container_Selected.SetActive(true);
    }

    void OnGatewayItemClick(UIGridItem obj)
    {
        SetServerID((obj as UIGatewayItem).Data.id);
        HideGateways();
    }

    void OnSeccionItemClick(UIGridItem obj)
    {
        SetGateways((obj as UIGatewaySectionItem).Data);
    }

    /// <summary>
    /// After a successful load _url stays set, so later activations return here without reloading.
    /// </summary>
    protected override void _OnActived()
    {
        if (!string.IsNullOrEmpty(_url))
        {
            return;
        }
        _url = URL.GetGateway();
        Debug.Log(_url);

        // Sections are built only once, so the download runs only while none exist yet.
        if (_list_sections.Count == 0)
        {
            ShowProgress();
            // OnBundleLoaded runs when the download finishes; meanwhile CheckProgress copies the
            // token's progress into the bar on every update signal.
            _token = _loader.Load(_url, OnBundleLoaded);
            MySystemManager.Instance.UpdateSignal.Connect(CheckProgress);
        }
        gameObject.SetActive(true);
    }

    void CheckProgress(params object[] parameters)
    {
        if (_token != null)
        {
            Progress.Value = _token.Progress;
        }
    }

    /// <summary>
    /// Both grids are re-set so each item re-evaluates its highlight against the new static values.
    /// The id is saved under "player_server_id", which UpdateGateways reads first.
    /// </summary>
    void SetServerID(int server_id)
    {
        GatewaySectionConfig section;
        SERVER_CONFIG = GetServer(server_id, out section);
        SECTION = section;
        SERVER_ID = server_id;
        GatewayList.SetData(_list_gateways);
        GatewaySectionList.SetData(_list_sections);

        Current.SetData(SERVER_CONFIG);
        Selected.SetData(SERVER_CONFIG);

        PlayerPrefs.SetInt("player_server_id", server_id);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Searches every section. The break leaves only the inner loop, so if an id appears in two
    /// sections the last match wins; with no match, both the result and the section are null.
    /// </summary>
    GatewayConfig GetServer(int server_id, out GatewaySectionConfig section)
    {
        GatewayConfig result = null;
        section = null;
        foreach (var a in _gatewayJsonData.sections)
        {
            foreach (var b in a.list)
            {
                if (b.id == server_id) { result = b; section = a; break; }
            }
        }
        return result;
    }

    /// <summary>
    /// Grouping uses a set of seen type names. A new type creates a section, and every entry is
    /// appended to the most recently created section. So entries of one type must be contiguous in
    /// the list to end up in one section: the types A, B, A put the third entry in section B.
    /// </summary>
    void OnBundleLoaded(object result)
    {
        _loader.Connector.FaultHandler = HttpConnector.DefaultFaultHandler;
        _loader.Connector.OnTimeout.Disconnect(OnConnectTimeout);
        ResolveZip(result);
        var container = new HashSet<string>();
        GatewaySectionConfig section = null;
        for (int i = 0, length = _gatewayJsonData.list.Length; i < length; i++)
        {
            var item = _gatewayJsonData.list[i];
            if (container.Add(item.type))
            {
                section = new GatewaySectionConfig();
                section.name = item.type;
                _gatewayJsonData.sections.Add(section);
            }
            section.list.Add(item);
            if (item.state != GatewayConfig.GatewayState.maintaining)
            {
                _lastAvailServerID = item.id;
            }
        }
        HideProgress();
        MySystemManager.Instance.UpdateSignal.Disconnect(CheckProgress);

        UpdateGateways();

        // With a forced update pending, login is not started and only the update message is shown.
        if (GameInfo.UpType == UpDateType.AppForceUpdate)
        {
            mySingleton<MyUIManager>.Instance.ShowMessageBox(mySingleton<MyLanguageManager>.Instance.GetSysText("system_update"), UIMessageBoxType.SingleOK, (type) =>
            {
                Application.OpenURL(URL.APP_URL);
            });
        }
        else
        {
            JLEventListener.instance.login();
        }
    }

    /// <summary>
    /// Reads the server list for URL.PlatformID and the "version" text from an asset bundle instead
    /// of a zip, then unloads the bundle with its loaded assets.
    /// </summary>
    void ResolveAssetBundle(object result)
    {
        var bundle = (result as AsyncToken).Response.assetBundle;
        var server = (result as AsyncToken).Response.assetBundle.Load(URL.PlatformID, typeof(TextAsset)) as TextAsset;
        var version = (result as AsyncToken).Response.assetBundle.Load("version", typeof(TextAsset)) as TextAsset;
        mySingleton<MyUpdateManager>.Instance.InitConfig(version.text);
        _gatewayJsonData = JsonMapper.ToObject<GatewayJsonData>(server.text);
        (result as AsyncToken).Response.assetBundle.Unload(true);
    }
    void ResolveZip(object result)
    {
        ZipFile zip = new ZipFile(new MemoryStream((result as AsyncToken).Response.bytes));
        ZipEntry item = null;

        if ((item = zip.GetEntry("server.txt")) != null)
        {
            StreamReader r = new StreamReader(zip.GetInputStream(item.ZipFileIndex));
            var beMatchStr = r.ReadToEnd();
            var str = System.Text.RegularExpressions.Regex.Unescape(beMatchStr);
            _gatewayJsonData = JsonMapper.ToObject<GatewayJsonData>(str);
            URL.CDN_URL = _gatewayJsonData.cdn;
            URL.NoticeURL = _gatewayJsonData.activity;
            URL.APP_URL = _gatewayJsonData.app_url;
        }

        if ((item = zip.GetEntry("version.json")) != null)
        {
            StreamReader r = new StreamReader(zip.GetInputStream(item.ZipFileIndex));
            var beMatchStr = r.ReadToEnd();
            var str = System.Text.RegularExpressions.Regex.Unescape(beMatchStr);
            mySingleton<MyUpdateManager>.Instance.InitConfig(str);
        }
    }

    /// <summary>
    /// Shows one section's servers in reverse order, so the last configured entry appears first.
    /// SECTION is updated, and the section grid is refreshed so its highlight moves.
    /// </summary>
    void SetGateways(GatewaySectionConfig sconfig)
    {
        _list_gateways.Clear();
        GatewayConfig first = null;
        foreach (var item in sconfig.list)
        {
            first = first ?? item;
            _list_gateways.Add(item);
        }
        GatewaySectionConfig section_unused;
        var server_config = GetServer(first.id, out section_unused);
        SECTION = sconfig;
        _list_gateways.Reverse();
        GatewayList.SetData(_list_gateways);
        GatewaySectionList.Refresh();
    }



    private GatewayJsonData _gatewayJsonData;
    private BundleLoaderBase _loader = new BundleLoaderBase
    {
        Connector = mySingleton<MyHttpConnector>.Instance.NetworkConnector
    };

    /// <summary>
    /// Picks the server in this order: the saved id, then the last non-maintaining server, then the
    /// recommended id, then the first server of the first section, taking the next step whenever
    /// the id is still 0 or less. For example, with no saved id and every server maintaining,
    /// _lastAvailServerID is -1, so the recommended id is used.
    /// </summary>
    void UpdateGateways()
    {
        var server_id = PlayerPrefs.GetInt("player_server_id", 0);
        if (server_id <= 0) server_id = _lastAvailServerID;  //最近使用过,并且维护的服务器不设置第一个
        if (server_id <= 0)
            server_id = _gatewayJsonData.recommend;   //推荐服务器
        if (server_id <= 0)
            server_id = _gatewayJsonData.sections[0].list[0].id;   //最新的一个服务器
        bool sectionChanged = false;
        // Only on the first call are the sections collected, reversed for display, and the section
        // holding the chosen id opened.
        if (_list_gateways.Count == 0)
        {
            foreach (GatewaySectionConfig section in _gatewayJsonData.sections)
            {
                if (!sectionChanged)
                {
                    foreach (var a in section.list)
                    {
                        if (a.id == server_id)
                        {
                            SetGateways(section);
                            sectionChanged = true;
                            break;
                        }
                    }
                }
                _list_sections.Add(section);
            }
            _list_sections.Reverse();
        }

        // 以防最近选择的区被删除
        if (!sectionChanged)
        {
            server_id = _gatewayJsonData.sections[0].list[0].id;
        }

        SetServerID(server_id);
    }

    protected override void _OnDestroy()
    {
        UIGateway.Instance = null;
    }

    /// <summary>
    /// Shows the update notice at most once per calendar day. The day is kept as DateTime ticks
    /// under "update_notice". A missing or unparsable value gives ticks 0, which is year 1, so the
    /// notice shows. The timestamp is saved only when a notice was actually shown, and any
    /// exception is logged instead of thrown.
    /// </summary>
    public void OnAccountLogin()
    {
        try
        {
            long times = 0;

            long.TryParse(PlayerPrefs.GetString("update_notice"), out times);

            DateTime now = DateTime.Now;
            DateTime old = new DateTime(times);

            if (now.Year != old.Year || now.DayOfYear != old.DayOfYear)
            {
                if (!string.IsNullOrEmpty(_gatewayJsonData.update))
                {
                    (mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_UpdateNotice) as UIUpdateNotice).SetNotice(_gatewayJsonData.update);
                    PlayerPrefs.SetString("update_notice", now.Ticks.ToString());
                    PlayerPrefs.Save();
                }
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e.Message);
        }
    }
}

/// <summary>
/// Shape of server.txt. sections is not read from the file's entries directly; OnBundleLoaded fills
/// it from list.
/// </summary>
[System.Serializable]
public class GatewayJsonData
{
    public GatewayConfig[] list;
    public string cdn;
    public string update;
    public string activity;
    public int recommend;
    public string app_url;
    public List<GatewaySectionConfig> sections = new List<GatewaySectionConfig>();
}
