/// <summary>
/// Side of the board, one per 8 tiles (tileIndex / 8). Sides 0 and 3 are the bottom ones
/// (AbsBuildTileBeh draws the hero in front there); the fourth side, 1, is the top left.
/// </summary>
public enum TileZone
{
    BottomLeft = 0,
    TopRight = 2,
    BottomRight = 3,
}
