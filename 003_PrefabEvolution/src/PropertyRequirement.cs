/*
 * Parsed requirement: a tracked variable with its target, plus the triggers that change it.
 */
using System.Collections.Generic;


public class PropertyRequirement {
	public PropertyVarInfo varInfo;
	public List<PropertyTrigger> triggers;

	public PropertyRequirement()
	{ }
}
