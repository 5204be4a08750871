/*
 * Displays one dungeon that drops a given goods item and opens the dungeon query panel when
 * clicked. DoSetData fills the title, the elite or normal badge, the remaining-count text, an icon
 * borrowed from the chapter map, and a loot label chosen by goods type. Before opening the query,
 * the click handler checks that the dungeon has a progress state or is the next dungeon of its
 * type.
 */
using UnityEngine;
using System.Text.RegularExpressions;

public class UIHandbook_DungeonItem : UIGridItem
{
    public tk2dSprite Icon;
    public TextMesh TextTitle;
    public TextMesh TextDesc;
    public TextMesh TextLoot;
    public tk2dUIItem UIItem;
    public tk2dSprite Type;
    public TextMesh TextCount;

    Data _data;

    void Awake()
    {
        UIItem.OnClick += OnItemClicked;
    }

    /// <summary>
    /// Requires a grid OnClick handler to be attached, but opens the query panel itself rather than
    /// invoking that handler.
    /// </summary>
    void OnItemClicked()
    {
        if (OnClick != null)
        {
            if (_data.dungeonState == null)
            {
                return;
            }
            // A dungeon with no progress state is refused with the locked message, unless it is
            // the one GetDungeonNext returns for its type.
            if (_data.dungeonState.dungeonState == null && _data.dungeonState != mySingleton<MyDungeonManager>.Instance.GetDungeonNext(_data.dungeonState.dungeonConfig.type).Value)
            {
                mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetSysText("drop_query_locked"));
                return;
            }
            UIDungeons dungeon = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_QueryDungeons) as UIDungeons;
            dungeon.SetQuery(_data.dungeonState);
        }
    }

    protected override void DoSetData(IGridDataHolder data)
    {
        _data = data as Data;

        if (_data == null || _data.dungeonState == null)
            return;

        // Regex.Unescape turns escape sequences such as \n in the formatted localized text into
        // real characters.
        TextTitle.text = Regex.Unescape( string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("drop_query_chapter"), _data.dungeonState.Chapter.Value.ChapterID, _data.dungeonState.dungeonConfig.name));

        Type.SetSprite(_data.dungeonState.dungeonConfig.type == DungeonType.Elite ? "elite" : "normal");
        if (_data.dungeonState.dungeonConfig.times > 0 && _data.dungeonState.dungeonState != null)
        {
            // For example, times 3 with reset 0 gives "3/3", and with reset 1 gives "0/3".
            // Dungeons with no limit or no state show an empty count.
            TextCount.text = (_data.dungeonState.dungeonConfig.times - (_data.dungeonState.dungeonState.reset * _data.dungeonState.dungeonConfig.times)) + "/" + _data.dungeonState.dungeonConfig.times;
        }
        else
        {
            TextCount.text = string.Empty;
        }

        // A chapter map is created only to read the sprite for this dungeon's map position, then
        // destroyed right after. The index is this dungeon's position within its chapter. If the
        // map node at that index is a Key node, its unlocked body sprite becomes the icon;
        // otherwise Icon keeps its current sprite.
        GameObject obj = UIFactory.Instance.CreateDungeonChapter(_data.dungeonState.Chapter.Value);
        UIDungeonChapter chapter = null;
        if (obj != null)
        {
            chapter = obj.GetComponent<UIDungeonChapter>();
            if (chapter != null)
            {
                tk2dSpriteCollectionData collection = chapter.SpriteCollection;
                int index = 0;
                string spriteName = string.Empty;
                foreach (var state in _data.dungeonState.Chapter.Value)
                {
                    if (state == _data.dungeonState)
                    {
                        break;
                    }
                    index++;
                }
                if (index < chapter.Map.Nodes.Count)
                {
                    UIDungeonChapterNode_Base node = chapter.Map.Nodes[index];
                    if (node.NodeType == UIDungeonChapterNodeType.Key)
                    {
                        spriteName = (node as UIDungeonChapterNode_Key).Body_Unlocked;
                    }
                }
                
                if (collection != null
                    && !string.IsNullOrEmpty(spriteName))
                {
                    Icon.SetSprite(collection, spriteName);
                }
            }
        }
        UIFactory.Instance.DestroyStageChapter(obj);

        // Types other than the three listed leave TextLoot unchanged.
        switch (_data.goodsType.Config.type)
        {
            case GoodsType.SoulStones:
                TextLoot.text = mySingleton<MyLanguageManager>.Instance.GetSysText("heroes_dungeon_stones");
                break;
            case GoodsType.Fragments:
                TextLoot.text = mySingleton<MyLanguageManager>.Instance.GetSysText("heroes_dungeon_fragment");
                break;
            case GoodsType.Equip:
                TextLoot.text = mySingleton<MyLanguageManager>.Instance.GetSysText("heroes_dungeon_entire");
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// One query row: the dungeon plus the goods collection whose type picks the loot label.
    /// </summary>
    public class Data : IGridDataHolder
    {
        public DungeonState dungeonState;
        public GoodsTypeCollection goodsType;
    }
}
