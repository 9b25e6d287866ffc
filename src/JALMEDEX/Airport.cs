using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LudoProto;

namespace JALMEDEX
{
    //机场
    public class Airport : MonoBehaviour
    {
        //机场位置对象列表
        public List<GameObject> m_positionObjList;

        //机场飞函精灵
        public SpriteRenderer m_completed_spr;
    }
}
