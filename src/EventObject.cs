/// <summary>
/// Holds a dispatch's parameter array; GetParam indexes it directly, so a bad index throws.
/// </summary>
public class EventObject : IEventObject {

	private object[] _params;

	public EventObject(object[] eventParams){
		_params = eventParams;
	}

	public object GetParam(int index){
		return _params [index];
	}
}
