namespace GenericLevelEditor
{
    /// <summary>
    /// A tile map that shows a tileset, so its tile numbers can be looked up.
    /// </summary>
    public class TileSelector : TileMap
    {
    }
}
