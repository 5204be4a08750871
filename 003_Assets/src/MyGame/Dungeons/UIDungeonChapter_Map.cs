/*
 * Holds scene references for a chapter map; Nodes are paired with the chapter's stages by list
 * position.
 */
using UnityEngine;
using System.Collections.Generic;
public class UIDungeonChapter_Map : MonoBehaviour {
	#region Fields
	public GameObject					Arrow;
	public UIQueryDungeonsHand			Hand;
	public List<UIDungeonChapterNode_Base>	Nodes	= new List<UIDungeonChapterNode_Base>();
	public List<UIDungeonChapterChest>	Chests	= new List<UIDungeonChapterChest>();
	#endregion
}
