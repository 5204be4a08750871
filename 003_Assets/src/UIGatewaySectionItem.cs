/*
 * Grid row for a server section. It shows the section name and turns on Back when its data is the
 * same object as UIGateway.SECTION, comparing by reference. Clicks pass the row to OnClick.
 */
using UnityEngine;

public class UIGatewaySectionItem : UIGridItem
{
    public TextMesh SectionName;
    public GameObject Line;
    public GameObject Back;
    public tk2dUIItem UIItem;
    private GatewaySectionConfig _data;
    public GatewaySectionConfig Data
	{
		get { return _data; }
	}

    void Awake()
    {
        UIItem.OnClick += OnItemClick;
    }

    void OnItemClick()
    {
        if (OnClick != null) OnClick(this);
    }

    protected override void DoSetData(IGridDataHolder data)
    {
        _data = data as GatewaySectionConfig;

        if (_data == null) return;

        SectionName.text = _data.name;
        Back.SetActive(UIGateway.SECTION == _data);
    }
}
