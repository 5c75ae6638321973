// Stand-in for the data-access library that src/ was written against: writes entities as XML,
// each an element named after its entity interface with one child element per property.
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace NBear.Common
{
    /// <summary>
    /// SerializeHelper
    /// </summary>
    public static class SerializeHelper
    {
        public static string Serialize<T>(T entity) where T : IEntity
        {
            return ToElement(entity).ToString();
        }

        public static string SerializeArray<T>(T[] entities) where T : IEntity
        {
            return new XElement("ArrayOf" + typeof(T).Name, entities.Select(entity => ToElement(entity))).ToString();
        }

        private static XElement ToElement<T>(T entity)
        {
            return new XElement(typeof(T).Name, typeof(T).GetProperties().Select(
                (PropertyInfo property) => new XElement(property.Name, property.GetValue(entity, null))));
        }
    }
}
