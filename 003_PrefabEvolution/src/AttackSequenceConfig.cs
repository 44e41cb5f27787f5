using System;

/// <summary>
/// Attack sequence config.
/// </summary>
[Serializable]
public class AttackSequenceConfig
{
	/// <summary>
	/// The category.
	/// </summary>
    public enum Category
    {
		/// <summary>
		/// The speed.
		/// </summary>
        Speed,
		/// <summary>
		/// The balance.
		/// </summary>
        Balance,
		/// <summary>
		/// The power.
		/// </summary>
        Power,
		/// <summary>
		/// The customized.
		/// </summary>
        Customized,
    }

	/// <summary>
	/// The identifier.
	/// </summary>
    public int id;
	/// <summary>
	/// The required level.
	/// </summary>
    public int requiredLevel;
	/// <summary>
	/// The category.
	/// </summary>
    public Category category;
	/// <summary>
	/// The sequence.
	/// </summary>
    public AbilityPrototype[] sequence;
}
