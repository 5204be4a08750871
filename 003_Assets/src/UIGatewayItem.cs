/*
 * Grid row for one server. It shows the id, name and state, each put into a format string chosen
 * by the server's state, shows the separator line on even rows, and highlights itself when its id
 * equals UIGateway.SERVER_ID. Clicks pass the item itself to OnClick, which UIGateway uses to
 * select the server.
 */
using System;
using UnityEngine;

public class UIGatewayItem : UIGridItem
{
    public TextMesh ServerID;
    public TextMesh ServerName;
    public TextMesh ServerState;
    public tk2dUIItem UIItem;
    public GameObject Selection;

    public GameObject Line;
	private GatewayConfig _data;

	public GatewayConfig Data
	{
		get { return _data; }
	}

    void Awake()
    {
        UIItem.OnClick += OnItemClick;
    }

    void OnItemClick()
    {
        if (OnClick != null)
        {
            OnClick(this);
        }
    }

    protected override void DoSetData(IGridDataHolder data)
    {
        _data = data as GatewayConfig;

        if (Line != null) {
            // Set before the null check, so the alternating line also applies to rows without
            // data.
            Line.SetActive(Index % 2 == 0);
        }

        if (_data == null)
        {
            return;
        }

        // State values start at 1, so full (2) selects index 1 of the format array; GetState uses
        // the same offset.
        var temp = mySingleton<MyLanguageManager>.Instance.GetSysTextArray("gateway_stateformat")[(int)_data.state - 1];
		ServerID.text = string.Format(temp, string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("gateway_server"), _data.id));
		ServerName.text = string.Format(temp, _data.name);
        ServerState.text = string.Format(temp, GetState(_data.state));

        if (Selection != null)
        {
            Selection.SetActive(UIGateway.SERVER_ID == _data.id);
        }
    }

    string GetState(GatewayConfig.GatewayState state)
    {
        return mySingleton<MyLanguageManager>.Instance.GetSysTextArray("gateway_states")[(int)state - 1];
    }
}
