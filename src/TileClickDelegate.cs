/// <summary>
/// Gets the index of the tile the player clicked.
/// </summary>
public delegate void TileClickDelegate(int tileIndex);
