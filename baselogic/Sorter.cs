namespace baselogic
{
    /// <summary>
    /// Dataclasses_T sorting routine.
    /// </summary>
    internal class Sorter
    {
    }
}
