/*
 * Battle HUD text for timer, stage progress and drops; Awake stores this object in the UI manager
 * as UI_Battles.
 */
using UnityEngine;

public class UIGroupBattle : MonoBehaviour
{
    public TextMesh Text_Timer;
    public TextMesh Text_Stage;
    public TextMesh Text_DropChest;
    public TextMesh Text_DropCoin;
	public int max ;
    void Awake()
    {
        mySingleton<MyUIManager>.Instance.UI_Battles = this;
    }

    public void SetDropCount(int count)
    {
		Debug.Log ("Text_DropChest");
        Text_DropChest.text = count.ToString();
    }

    /// <summary>
    /// Shows finished stages as max minus remaining over max; with max 5 and 2 remaining it shows
    /// "3/5".
    /// </summary>
    public void SetStageCount(int count)
    {
		int completenum =max-count;
        Text_Stage.text = completenum + "/" + max;
    }
    public void SetTimer(float timer)
    {
        // The timer is cut to whole seconds before formatting.
        string str = GameUtility.GetTimerFormat((int)timer);
        Text_Timer.text = str;
    }

    public void HideStageCount()
    {
        Text_Stage.gameObject.SetActive(false);
    }
}
