/// <summary>
/// Where a level's passengers are dropped off.
/// </summary>
public enum DestinationPosition {
	Position1, Position2, Position3, Position4, Position5
}
