/*
 * Data holder that pairs a piece with a timer and a direction vector.
 */
using UnityEngine;
using UnityEngine.UI;
using LudoProto;

namespace JALMEDEX
{
    public class ChessMoveToEndPro
    {
        public ChessPiece m_chess;
        public float m_time;
        public Vector3 m_dir;
    }
}
