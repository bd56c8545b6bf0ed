namespace PlatformerEngine
{
    /// <summary>
    /// Kollisionsarten der Tiles, mit denselben Werten wie in Blocks.
    /// </summary>
    public enum CollisionType
    {
        IMPASSABLE = Blocks.Solid,
        PASSABLE = Blocks.Passable,
        DEADLY = Blocks.Death,
        WATER = Blocks.Water,
        SLOPE_LEFT = Blocks.SlopeLeft,
        SLOPE_RIGHT = Blocks.SlopeRight,
        LADDER = Blocks.LadderVertical
    }

    /// <summary>
    /// Wo der Spieler zum Tile steht, wie Sprite.Collides es meldet.
    /// </summary>
    public enum PlayerSide
    {
        NONE = 0,
        BOTTOM = 1,
        TOP = 2,
        LEFT = 3,
        RIGHT = 4
    }
}
