/// <summary>
/// Hero record with ids, level, star count, config and color, usable as grid item data.
/// </summary>
public class HeroBaseData : IGridDataHolder
{
    public int id;
    public int tid;
    public int level;
    public int star;
    public HeroConfig config;
    public HeroColor color;
}
