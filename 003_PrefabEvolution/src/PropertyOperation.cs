/// <summary>
/// Parsed trigger operation: the event, the operation type, the value text and an optional
/// variable.
/// </summary>
public class PropertyOperation {
	public GameEvent eventType;
	public OperationType opType;
	public string opValue;
	public string opVar;

	public PropertyOperation()
	{ }
}
