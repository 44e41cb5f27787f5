/*
 * Comparison operators for checks, followed by None, True and False.
 */
using UnityEngine;

public enum ComparatorType 
{
	Equal,
	GreaterThan,
	LessThan,
	GreaterThanOrEqual,
	LessThanOrEqual,
	NotEqual,
	None,
	True,
	False
}
