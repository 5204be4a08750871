/*
 * Labels the buttons of the sibling tk2dUIToggleButtonGroup from a string array, localized when
 * TabTexts_Key is set, then removes this component so the labelling runs once.
 */
using UnityEngine;
using SmoothMoves;

public class UIToggleGroupEx : MonoBehaviour
{
    public string[] TabTexts;
    public string TabTexts_Key;
	void Awake()
	{
		tk2dUIToggleButtonGroup mToggleGroup = this.GetComponent<tk2dUIToggleButtonGroup>();
        if (string.IsNullOrEmpty(TabTexts_Key) == false)
        {
            TabTexts = mySingleton<MyLanguageManager>.Instance.GetSysTextArray(TabTexts_Key);
        }
        
		if (TabTexts.Length > 0 && mToggleGroup.ToggleBtns.Length == TabTexts.Length)
		{
			int meshLength = mToggleGroup.ToggleBtns.Length;
            
            for (int i = 0; i < meshLength; ++i )
            {
              	// Each button is cast to UIToggleControl to reach its description mesh; entry i
              	// labels button i.
              	UIToggleControl toggle = mToggleGroup.ToggleBtns[i] as UIToggleControl;
                toggle.descriptionTextMesh.text = TabTexts[i];
            }
			
		}

        GameObject.Destroy(this);
	}
}
