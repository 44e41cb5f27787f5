/*
 * Stores a serialised set of allowed attack directions as one flag per compass point plus
 * Straight. Directions builds a new array from the set flags on every read, and IsEmpty and
 * HasDirection both go through it, so each call allocates a new array.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Attack directions.
/// </summary>
[Serializable]
public class AttackDirections
{
	/// <summary>
	/// The E.
	/// </summary>
	public bool E;
	/// <summary>
	/// The SE.
	/// </summary>
	public bool SE;
	/// <summary>
	/// The S.
	/// </summary>
	public bool S;
	/// <summary>
	/// The SW.
	/// </summary>
	public bool SW;
	/// <summary>
	/// The W.
	/// </summary>
	public bool W;
	/// <summary>
	/// The NW.
	/// </summary>
	public bool NW;
	/// <summary>
	/// The N.
	/// </summary>
	public bool N;
	/// <summary>
	/// The NE.
	/// </summary>
	public bool NE;
	/// <summary>
	/// Straight is a separate flag rather than a compass point, and it comes last in Directions.
	/// </summary>
	public bool Straight;

	/// <summary>
	/// Gets the directions.
	/// </summary>
	/// <value>The directions.</value>
	public AttackDirection[] Directions
	{
		get
		{
			// The order is fixed at E, SE, S, SW, W, NW, N, NE, Straight, so setting S and E gives
			// [E, S].
			List<AttackDirection> directions = new List<AttackDirection>();
			if (E)
			{
				directions.Add(AttackDirection.E); 
			}
			if (SE)
			{
				directions.Add(AttackDirection.SE); 
			}
			if (S)
			{
				directions.Add(AttackDirection.S); 
			}
			if (SW)
			{
				directions.Add(AttackDirection.SW); 
			}
			if (W)
			{
				directions.Add(AttackDirection.W); 
			}
			if (NW)
			{
				directions.Add(AttackDirection.NW); 
			}
			if (N)
			{
				directions.Add(AttackDirection.N); 
			}
			if (NE)
			{
				directions.Add(AttackDirection.NE); 
			}
			if (Straight)
			{
				directions.Add(AttackDirection.Straight); 
			}
			return directions.ToArray();
		}
	}

	/// <summary>
	/// Gets a value indicating whether this <see cref="AttackDirections"/> is empty.
	/// </summary>
	/// <value><c>true</c> if this instance is empty; otherwise, <c>false</c>.</value>
	public bool IsEmpty
	{
		// True only when every flag, Straight included, is false.
		get { return Directions.Length == 0;}
	}

	/// <summary>
	/// Hases the direction.
	/// </summary>
	/// <returns><c>true</c>, if direction was hased, <c>false</c> otherwise.</returns>
	/// <param name="direction">Direction.</param>
	public bool HasDirection(AttackDirection direction)
	{
		// The membership test is delegated to DirectionHelper on the freshly built array.
		return DirectionHelper.HasDirection(Directions, direction);
	}
}
