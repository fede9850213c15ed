/// <summary>
/// Where the bus starts a level.
/// </summary>
public enum PlayerPosition {
	Position1, Position2, Position3, Position4, Position5
}
