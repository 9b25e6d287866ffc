using System;
using LitJson;

namespace JALMEDEX
{
    /// <summary>
    /// A row of a data table.
    /// </summary>
    public interface IProperty
    {
        string DebugName { get; }

        void Deserialize(JsonData jd);

        JsonWriter Serialize(JsonWriter writer);
    }

    /// <summary>
    /// Names the table column a property is read from.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class EditorPropertyAttribute : Attribute
    {
        private string m_name;
        private EnumPropertyType m_type;

        public EditorPropertyAttribute(string name, EnumPropertyType type)
        {
            m_name = name;
            m_type = type;
        }
    }
}
