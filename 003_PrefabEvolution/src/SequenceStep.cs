/// <summary>
/// The step of an AI attack sequence an ability setting applies to.
/// </summary>
public enum SequenceStep
{
    Sequence0,
}
