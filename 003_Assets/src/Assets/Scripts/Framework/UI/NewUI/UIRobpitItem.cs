/*
 * One pit slot in the pit list. SetItem shows the pit's occupant, or blanks the slot when the
 * avatar is not positive. A tap requests that pit's details using the tree and pit ids copied in
 * by SetItem.
 */
using UnityEngine;

public class UIRobpitItem : MonoBehaviour
{
	public UIRobpitList robRoot;
	public int pos;
	public int pitId;
	public int treeId;
	public tk2dSprite Icon;
	public tk2dUIItem clickItem;
	public TextMesh levelText;
	public TextMesh nameText;
	public TextMesh timeText;
	public GameObject levelBg;
	public GameObject textCon;
	public UITimerCounter Counter;
	
	/// <summary>
	/// 1 while the slot shows an occupant, and 0 after Clear.
	/// </summary>
	private int robState=0;
	private proto.t_robpit_pit_state currentState;
	
	void Start()
	{
		clickItem.OnClick  += OpenClick;
	}
	
	public void Clear()
	{
		// Makes the icon fully transparent instead of deactivating it.
		Icon.color = new Color(1,1,1,0);
		
		robState = 0;
		nameText.text = string.Empty;
		timeText.text = string.Empty;
		levelText.text = string.Empty;
		levelBg.SetActive(false);
		textCon.SetActive(false);
	}
	
	public void SetItem(proto.t_robpit_pit_state state)
	{
		currentState = state;
		
		treeId = state.tree_id;
		pitId=state.pit_id;
		
		// A positive avatar marks an occupied pit.
		if(state.avatar>0)
		{
			Icon.SetSprite(mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(),"" + state.avatar);
			Icon.color = new Color(1,1,1,1);
			
			levelBg.SetActive(true);
			textCon.SetActive(true);
			levelText.text = state.level.ToString();
			
			nameText.text = state.nick;

			Counter.StartCountUp(ServerTime.Time-state.rob_time,
			                     state.rob_time + mySingleton<MyRobpitManager>.Instance.RobpitConfig.max_time*3600);
			
			robState=1;
			
			// The player's own pit is shown in green, and other players' pits in gold tones.
			if(state.player_id == mySingleton<PlayerInfo>.Instance.id)
			{
				timeText.color = new Color(75f/255f,227f/255f,55f/255f);
				nameText.color = new Color(75f/255f,227f/255f,55f/255f);
			}
			else
			{
				timeText.color = new Color(254f/255f, 195f/255f,37f/255f);
				nameText.color = new Color(254f/255f, 245f/255f,183f/255f);
			}
		}
		else
		{
			Clear();
		}
	}
	
	private void OpenClick()
	{
		// Uses the last ids set. A cleared slot keeps the ids from its most recent SetItem.
		mySingleton<MyNetManager>.Instance.robpitController.RobpitInfo(treeId,pitId);
	}
}
