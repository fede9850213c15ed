/// <summary>
/// The pick-up stops a level can use, in the order it lists them.
/// </summary>
public enum PickPosition {
	Position1, Position2, Position3, Position4, Position5, Position6, Position7,
	Position8, Position9, Position10, Position11, Position12, Position13, Position14
}
