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

// Index into UIFactory.dungeonStars.
public enum UIDungeonMiniStarType
{
    Normal,
}
