/// <summary>
/// What a global event handler receives: the dispatch's parameters, read by position.
/// </summary>
public interface IEventObject {

	object GetParam(int index);
}
