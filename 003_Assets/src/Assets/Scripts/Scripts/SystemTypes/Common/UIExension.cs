/*
 * Fills a set of text meshes from one string array when the object awakes. The array comes from
 * the language manager when TabTexts_Key is set, otherwise from the inspector, and its entries are
 * spread over TextMeshes first and tk2dTextMeshes after them.
 */
using UnityEngine;

public class UITextMeshEx : MonoBehaviour
{
    public TextMesh[] TextMeshes;
    public tk2dTextMesh[] tk2dTextMeshes;
    public bool IsKey = false;
    public string[] TabTexts;
    public string TabTexts_Key;

	void Awake()
	{
        bool isHaveKey = false;
        if(string.IsNullOrEmpty(TabTexts_Key) == false)
            {
                isHaveKey = true;
                TabTexts = mySingleton<MyLanguageManager>.Instance.GetSysTextArray(TabTexts_Key);
            }
            
        
		// Texts are applied only when the counts match exactly; for example 2 TextMeshes and 3
		// tk2dTextMeshes need 5 entries, and entry 3 goes to tk2dTextMeshes[1].
		if (TabTexts.Length > 0 && tk2dTextMeshes.Length + TextMeshes.Length == TabTexts.Length)
		{
            int meshLength = TextMeshes.Length;
           
            for (int i = 0; i < meshLength; ++i )
            {
                
                // With IsKey set and no TabTexts_Key, each entry is a lookup key passed to
                // GetSysText; an array from GetSysTextArray is used as it is.
                if (IsKey && !isHaveKey)
                {
                    TextMesh mesh = TextMeshes[i];
                    mesh.text = mySingleton<MyLanguageManager>.Instance.GetSysText(TabTexts[i]);
                }
                else
                {
                    TextMesh mesh = TextMeshes[i];
                    mesh.text = TabTexts[i];
                }
            }
            int count = meshLength + tk2dTextMeshes.Length;
            for (int i = meshLength; i < count; ++i)
            {
                if (IsKey && !isHaveKey)
                {
                    tk2dTextMesh mesh = tk2dTextMeshes[i - meshLength];
                    mesh.text = mySingleton<MyLanguageManager>.Instance.GetSysText(TabTexts[i]);
                }
                else
                {
                    tk2dTextMesh mesh = tk2dTextMeshes[i - meshLength];
                    mesh.text = TabTexts[i];
                }
            }
		}
	}
}
