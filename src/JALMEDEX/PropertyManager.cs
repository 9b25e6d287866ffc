/*
 * Loads every game data table once at startup and serves lookups from memory. Init runs Load for
 * each table. Load reads a text asset, parses its JSON and builds one object per entry of the
 * Property array. It hands each object to a callback that files it by id, or appends it for the
 * sign list. Getters log an error and return null or a sentinel when an id is absent, and Destroy
 * empties all tables so Init can run again.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using LitJson;

namespace JALMEDEX
{
    public sealed class PropertyManager : Singleton<PropertyManager>
    {
        /// <summary>
        /// Each dictionary is keyed by the id its rows report after Deserialize, so ids must be
        /// unique within a table.
        /// </summary>
        private Dictionary<string, MapProperty> m_mapPropertys = new Dictionary<string, MapProperty>();
        private Dictionary<int, LevelProperty> m_levelPropertys = new Dictionary<int, LevelProperty>();
        private Dictionary<string, AchievementPro> m_achievementPropertys = new Dictionary<string, AchievementPro>();
        private Dictionary<int, LocalTalkPro> m_localtalkPropertys = new Dictionary<int, LocalTalkPro>();
        private Dictionary<int, PortraitPro> m_portraitPropertys = new Dictionary<int, PortraitPro>();

        private Dictionary<string, ShopProperty> m_shopPropertys = new Dictionary<string, ShopProperty>();

        private Dictionary<string, RobotProperty> m_robotPropertys = new Dictionary<string, RobotProperty>();

        /// <summary>
        /// Kept as a list in file order with no key, so repeated rows are all kept.
        /// </summary>
        private List<SignNumerical> m_signLists = new List<SignNumerical>();

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so a repeated id in any table, or a second
        /// Init without Destroy, stops Init at that row and leaves the later tables unloaded.
        /// </summary>
        public void Init()
        {
            Load<MapProperty>("GameData/MapData", (mp) => {
                m_mapPropertys.Add(mp.att_id, mp);
            });

            Load<LevelProperty>("GameData/LevelData",(lp) =>{
                m_levelPropertys.Add(lp.att_lv,lp);
            });

            Load<AchievementPro>("GameData/AchievementData",(ap) =>{
                m_achievementPropertys.Add(ap.att_id,ap);
            });

            Load<LocalTalkPro>("GameData/LoaclTalkData",(lp) =>{
                m_localtalkPropertys.Add(lp.att_id,lp);
            });

            Load<PortraitPro>("GameData/PortraitData", (pp) =>{
                m_portraitPropertys.Add(pp.att_id, pp);
            });

            Load<ShopProperty>("GameData/ShopData",(sp) =>{
                m_shopPropertys.Add(sp.att_id,sp);
            });

            Load<RobotProperty>("GameData/RobotData",(rp) =>{
                m_robotPropertys.Add(rp.att_id,rp);
            });

            Load<SignNumerical>("GameData/SIGN", (sn) => {
                m_signLists.Add(sn);
            });

         }

        public void Destroy()
        {
            m_mapPropertys.Clear();
            m_levelPropertys.Clear();
            m_achievementPropertys.Clear();
            m_localtalkPropertys.Clear();
            m_portraitPropertys.Clear();
            m_shopPropertys.Clear();
            m_robotPropertys.Clear();
            m_signLists.Clear();
        }

        /// <summary>
        /// T needs a parameterless constructor because Load creates each row itself before calling
        /// Deserialize.
        /// </summary>
        public void Load<T>(string name, Action<T> handler) where T : IProperty, new()
        {
            TextAsset ta = Singleton<ResourceManager>.Instance.LoadObject(name, typeof(TextAsset)) as TextAsset;
            // A missing asset is only a warning: the handler never runs and that table stays
            // empty, so later lookups log errors instead.
            if (ta == null)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("the {0} of resource is not exist!!!", name);
                Singleton<LogManager>.Instance.Log(sb.ToString(), LogManager.ELogType.ELT_Warning);
                return;
            }

            // Trimmed before parsing; the root must be an object whose Property member is an array
            // of rows.
            JsonData jd = JsonMapper.ToObject(ta.ToString().Trim());
            JsonData jsonData = jd["Property"];

            for (int i = 0; i < jsonData.Count; ++i )
            {
                // A fresh instance per row, so the handler may keep every object it receives.
                T prop = new T();
                prop.Deserialize(jsonData[i]);
                handler(prop);
            }

            // Released only after every row has been copied into property objects; if a handler
            // throws, this line is not reached.
            Singleton<ResourceManager>.Instance.UnloadAsset(ta);
            ta = null;
        }

        /// <summary>
        /// Returns the stored dictionary itself, not a copy, so changes made by callers affect
        /// every later lookup.
        /// </summary>
        public Dictionary<string, MapProperty> getAllMapProperty()
        {
            return m_mapPropertys;
        }

        /// <summary>
        /// An unknown id is logged as an error and yields null, so callers must check the result.
        /// </summary>
        public MapProperty getMapProperty(string id)
        {
            MapProperty mp = null;
            if (m_mapPropertys.TryGetValue(id, out mp))
            {
                return mp;
            }

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("the \"{0}\" of map data is not exist!!!", id);
            Singleton<LogManager>.Instance.Log(sb.ToString(), LogManager.ELogType.ELT_Error);
            return null;
        }

        public Dictionary<int, LevelProperty> att_levelPropertys
        {
            get { return m_levelPropertys; }
        }       

	    public LevelProperty getLevelProperty(int lv)
	    {
		    LevelProperty lp = null;
		    if(m_levelPropertys.TryGetValue(lv,out lp))
		    {
			    return lp;
		    }
		
		    StringBuilder sb = new StringBuilder();
            sb.AppendFormat("the \"{0}\" of level data is not exist!!!", lv);
            Singleton<LogManager>.Instance.Log(sb.ToString(), LogManager.ELogType.ELT_Error);
            return null;
	    }	

        /// <summary>
        /// Returns -1 when the level has no row, after getLevelProperty has logged the error; for a
        /// known level it returns that row's att_exp.
        /// </summary>
        public int getLevelUpExp(int lv)
        {
            LevelProperty lp = getLevelProperty(lv);
            if (lp == null)
            {
                return -1;
            }
            return lp.att_exp;
        }

        public Dictionary<string, AchievementPro> att_achievementPropertys
        {
            get { return m_achievementPropertys; }
        }

        public AchievementPro getAchievementProperty(string id)
        {
            AchievementPro ap = null;
            if(m_achievementPropertys.TryGetValue(id,out ap))
            {
                return ap;
            }
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("the \"{0}\" of achievement data is not exist!!!",id);
            Singleton<LogManager>.Instance.Log(sb.ToString(), LogManager.ELogType.ELT_Error);
            return null;
        }

        /// <summary>
        /// Picks line index of the talk entry with this id; an unknown id, or an index at or past
        /// the array's length, gives an empty string without logging.
        /// </summary>
        public string getLocalTalk(int id,int index)
        {
            LocalTalkPro ltp = null;
            if(m_localtalkPropertys.TryGetValue(id,out ltp))
            {
                if (index >= ltp.att_talk_arrays.Length)
                {
                    return string.Empty;
                }
                return ltp.att_talk_arrays[index];
            }
            return string.Empty;
        }

        public PortraitPro getPortraitPro(int id)
        {
            PortraitPro pp = null;
            if (m_portraitPropertys.TryGetValue(id, out pp))
            {
                return pp;
            }

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("the \"{0}\" of portrait data is not exist!!!", id);
            Singleton<LogManager>.Instance.Log(sb.ToString(), LogManager.ELogType.ELT_Error);
            return null;
        }

        /// <summary>
        /// Falls back to 1 for an unknown portrait, after getPortraitPro has logged the error.
        /// </summary>
        public int getPortraitUnloclLv(int id)
        {
            PortraitPro pp = getPortraitPro(id);
            if (pp == null)
            {
                return 1;
            }

            return pp.att_unlock_lv;
        }

        public Dictionary<string, ShopProperty> att_shopPropertys
        {
            get { return m_shopPropertys; }
        }

        public ShopProperty getShopProperty(string id)
        {
            ShopProperty sp = null;
            if (m_shopPropertys.TryGetValue(id, out sp))
            {
                return sp;
            }
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("the \"{0}\" of shop data is not exist!!!", id);
            Singleton<LogManager>.Instance.Log(sb.ToString(), LogManager.ELogType.ELT_Error);
            return null;
        }

        public Dictionary<string, RobotProperty> att_robotPropertys
        {
            get { return m_robotPropertys; }
        }

        /// <summary>
        /// Returns the live list, in the order the SIGN rows were loaded.
        /// </summary>
        public List<SignNumerical> GetSignList()
        {
            return m_signLists;
        }
    }
}
