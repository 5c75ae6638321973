// Stand-in for the data-access library that src/ was written against: the interface that every
// entity interface extends.
namespace NBear.Common
{
    /// <summary>
    /// IEntity
    /// </summary>
    public interface IEntity
    {
    }
}
