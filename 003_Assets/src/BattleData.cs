/// <summary>
/// A formation slot of the battle field (MyBattleManager.CoordMap): the x a hero stands at, its y, and the x it walks in from.
/// </summary>
public class BattleFirstCoord
{
    public float x;
    public int y;
    /// <summary>
    /// A hero starts at xinit of its slot and walks to the x of a row-chosen slot, keeping y.
    /// </summary>
    public float xinit;

    public BattleFirstCoord(float x, int y, float xinit)
    {
        this.x = x;
        this.y = y;
        this.xinit = xinit;
    }
}

/// <summary>
/// A skill a hero used, and when (seconds into the fight): recorded in arena challenges, replayed in arena records.
/// </summary>
public class RecordInfo
{
    public int skillid;
    public float timer;
}
