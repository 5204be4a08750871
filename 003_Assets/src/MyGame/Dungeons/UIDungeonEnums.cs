// States and kinds of the nodes on a dungeon chapter map.
public enum UIDungeonChapterNodeState
{
    None,
    Locked,
    Current,
    Passed,
}

public enum UIDungeonChapterNodeType
{
    Bone,
    Key,
}

// The handbook's name for UIDungeonChapterNodeType (compared with it directly).
public static class DungeonNodeType
{
    public const UIDungeonChapterNodeType key = UIDungeonChapterNodeType.Key;
}

// Index into UIFactory.dungeonStars.
public enum UIDungeonMiniStarType
{
    Normal,
}
