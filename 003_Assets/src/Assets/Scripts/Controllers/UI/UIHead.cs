/*
 * Shows the player's head panel, with level, name, VIP tag, experience bar and head icon, all read
 * from the PlayerInfo singleton. Awake registers the panel with the UI manager, finds the text
 * meshes among its children by name, then fills them; OnEnable fills them again each time the
 * panel is shown.
 */
using UnityEngine;

public class UIHead : MonoBehaviour
{
	public GameObject Frame_Gold;
	public GameObject Frame_Silver;
	public tk2dSprite HeadIcon;

	private GameObject _CurrentFrame;

	private tk2dTextMesh _RoleLevel;
	private TextMesh _RoleName;
	private tk2dTextMesh _VipLevel;

	public tk2dUIProgressBar ExpBar;

	private void Awake()
	{
		mySingleton<MyUIManager>.Instance.UI_Head = this;
		RefreshTextMeshes();
		UpdatePlayerInfo ();
	}

	private void RefreshTextMeshes()
	{
		// Only direct children are scanned, so a text mesh nested deeper stays null and its update
		// is skipped.
		foreach (Transform transTemp in transform) 
		{
			if(null != transTemp)
			{
				switch(transTemp.name)
				{
				case "RoleLevel":
					_RoleLevel = transTemp.GetComponent<tk2dTextMesh>();
					break;
				case "RoleName":
					_RoleName = transTemp.GetComponent<TextMesh>();
					break;
				case "VipLevel":
					_VipLevel = transTemp.GetComponent<tk2dTextMesh>();
					break;
				default:
                	break;
				}
			}
		}
	}

	public void UpdatePlayerInfo()
	{
		_CurrentFrame = Frame_Gold;
		
		if (_RoleLevel != null) 
		{
			_RoleLevel.text = "Lv."+mySingleton<PlayerInfo>.Instance.level;
		}
		
		if (_RoleName != null) 
		{
			_RoleName.text =  mySingleton<PlayerInfo>.Instance.playerName;
		}
		
		if (_VipLevel != null) 
		{
			// The VIP tag is hidden at level 0, but its text is still set.
			_VipLevel.gameObject.SetActive(mySingleton<PlayerInfo>.Instance.vip_level>0);
			_VipLevel.text = "VIP"+mySingleton<PlayerInfo>.Instance.vip_level;
		}

		if (ExpBar != null) 
		{
			// Fill is exp/exp_max, e.g. 30/120 gives 0.25; an exp_max of 0 shows a full bar
			// instead of dividing by zero.
			ExpBar.Value = mySingleton<PlayerInfo>.Instance.exp_max>0?(float) mySingleton<PlayerInfo>.Instance.exp/(float) mySingleton<PlayerInfo>.Instance.exp_max:1f;
		}

		// The name background under the gold frame is shown only when the player has a name.
		GameObject goTemp = mySingleton<MyUIManager>.Instance.FindChild(_CurrentFrame, "NameBg");
		if (goTemp != null) {			
			goTemp.SetActive(!string.IsNullOrEmpty(mySingleton<PlayerInfo>.Instance.playerName));
		}

		// The head number itself is used as the sprite name in the hero head atlas.
		HeadIcon.SetSprite(mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(),""+mySingleton<PlayerInfo>.Instance.head);
	}
	
	void OnEnable()
	{
		UpdatePlayerInfo ();
	}
}
