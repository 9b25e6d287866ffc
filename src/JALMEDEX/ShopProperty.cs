/*
 * Holds one shop row, an id with a coin amount and a price, read from JSON and exposed read-only;
 * PropertyManager files it under att_id.
 */
using UnityEngine;
using LitJson;

namespace JALMEDEX
{
    public sealed class ShopProperty : IProperty
    {
        string m_id;
        int m_coin;
        int m_price;

        public string att_id
        {
            get { return m_id; }
        }

        public int att_coin
        {
            get
            {
                return m_coin;
            }
        }

        public int att_price
        {
            get
            {
                return m_price;
            }
        }

        public string DebugName
        {
            get { return "m_id"; }
        }

        /// <summary>
        /// ID becomes the key of PropertyManager's shop dictionary and of getShopProperty's lookup.
        /// </summary>
        public void Deserialize(JsonData jd)
        {
            m_id = Helper.GetStringByJson(jd["ID"]);

            m_coin = Helper.GetIntByJson(jd["Coin"]);

            m_price = Helper.GetIntByJson(jd["Price"]);
        }

        /// <summary>
        /// Writes an empty object; the id, coin and price are not written.
        /// </summary>
        public LitJson.JsonWriter Serialize(LitJson.JsonWriter writer)
        {
            writer.WriteObjectStart();
            writer.WriteObjectEnd();
            return writer;
        }
    }
}
