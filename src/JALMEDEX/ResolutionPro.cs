/*
 * Holds one screen setting row, a model string, width, height and a float size, read from JSON and
 * exposed read-only.
 */
using UnityEngine;
using LitJson;

namespace JALMEDEX
{
    public sealed class ResolutionPro : IProperty
    {
        private string m_model;
        private int m_width;
        private int m_height;
        private float m_size;

        public ResolutionPro()
        {
        }

        public string att_model
        {
            get { return m_model; }
        }

        public int att_width
        {
            get { return m_width; }
        }

        public int att_height
        {
            get { return m_height; }
        }

        public float att_size
        {
            get { return m_size; }
        }

        public string DebugName
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Size is the only field read as a float; Width and Height are read as integers.
        /// </summary>
        public void Deserialize(JsonData jd)
        {
            m_model = Helper.GetStringByJson(jd["Model"]);
            m_width = Helper.GetIntByJson(jd["Width"]);
            m_height = Helper.GetIntByJson(jd["Height"]);
            m_size = Helper.GetFloatByJson(jd["Size"]);
        }

        /// <summary>
        /// Returns the writer untouched, writing not even an empty object.
        /// </summary>
        public JsonWriter Serialize(JsonWriter writer)
        {
            return writer;
        }
    }
}
