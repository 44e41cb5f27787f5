/// <summary>
/// Names the progress variable that a requirement tracks and the integer target that the variable
/// must reach.
/// </summary>
public class PropertyVarInfo {
	public string varName;
	public int varRequired;

	public PropertyVarInfo()
	{ }
}
