/*
 * Holds one map row from the game data. Deserialize fills five fields from a JSON object, and the
 * att_ properties expose and set them. The EditorProperty attributes label each field with a name
 * and a value type. PropertyManager builds one object per row and files it under att_id.
 */
using UnityEngine;
using LitJson;

namespace JALMEDEX
{
    public sealed class MapProperty : IProperty
    {
        /// <summary>
        /// Static and readonly, so one folder prefix is shared by every map; nothing in this class
        /// joins it with att_prefab.
        /// </summary>
        public static readonly string PrefabPath = "Map/";

        string m_id;
        string m_describe;
        int m_maxPlayerNum;
        int m_pieceNum;
        string m_prefab;

        /// <summary>
        /// Each attribute's first argument matches the JSON key that Deserialize reads for the same
        /// field.
        /// </summary>
        [EditorProperty("ID", EnumPropertyType.e_Pt_String)]      
        public string att_id
        {
            get
            {
                return m_id;
            }
            set
            {
                m_id = value;
            }
        }

        [EditorProperty("Describe", EnumPropertyType.e_Pt_String)]
        public string att_describe
        {
            get
            {
                return m_describe;
            }
            set
            {
                m_describe = value;
            }
        }

        [EditorProperty("MaxPlayerNum", EnumPropertyType.e_Pt_Int)]
        public int att_maxPlayerNum
        {
            get
            {
                return m_maxPlayerNum;
            }
            set
            {
                m_maxPlayerNum = value;
            }
        }

        [EditorProperty("PieceNum", EnumPropertyType.e_Pt_Int)]
        public int att_pieceNum
        {
            get
            {
                return m_pieceNum;
            }
            set
            {
                m_pieceNum = value;
            }
        }

        [EditorProperty("Prefab", EnumPropertyType.e_Pt_String)]
        public string att_prefab
        {
            get
            {
                return m_prefab;
            }
            set
            {
                m_prefab = value;
            }
        }

        public string DebugName
        {
            get
            {
                return m_id;
            }
        }

        /// <summary>
        /// DebugName and PropertyManager's map dictionary both rely on the ID read first here.
        /// </summary>
        public void Deserialize(JsonData jd)
        {
            m_id = Helper.GetStringByJson(jd["ID"]);

            m_describe = Helper.GetStringByJson(jd["Describe"]);
            m_maxPlayerNum = Helper.GetIntByJson(jd["MaxPlayerNum"]);
            m_pieceNum = Helper.GetIntByJson(jd["PieceNum"]);
            m_prefab = Helper.GetStringByJson(jd["Prefab"]);
        }

        /// <summary>
        /// Writes only an empty JSON object; none of the five fields read by Deserialize are
        /// written back.
        /// </summary>
        public JsonWriter Serialize(JsonWriter writer)
        {
            writer.WriteObjectStart();
            writer.WriteObjectEnd();
            return writer;
        }

    }
}
