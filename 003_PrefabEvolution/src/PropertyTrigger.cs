/*
 * Parsed trigger: one operation with the conditions parsed after its '@', possibly none.
 */
using System.Collections.Generic;


public class PropertyTrigger {
	public PropertyOperation operation;
	public List<PropertyCondition> conditions;

	public PropertyTrigger()
	{ }
}
