/// <summary>
/// The four blocks of ten levels on the level select.
/// </summary>
public enum BlockName {
	Block1, Block2, Block3, Block4
}
