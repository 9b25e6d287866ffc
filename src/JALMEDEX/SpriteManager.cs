/*
 * Holds sprites, sprite lists and animator controllers assigned in the Inspector, and publishes
 * the scene's copy through a static Instance. Awake sets Instance and OnDestroy clears it, so
 * other code can reach the lists only while a SpriteManager is alive in a loaded scene.
 */
using System.Collections.Generic;
using UnityEngine;

namespace JALMEDEX
{
    /// <summary>
    /// Scene component holding the sprites set in the Inspector.
    /// </summary>
    public sealed class SpriteManager : MonoBehaviour
    {
        /// <summary>
        /// Null until a SpriteManager has run Awake; if two exist, the one that woke last wins.
        /// </summary>
        public static SpriteManager Instance { get; private set; }

        // Index = portrait id.
        public List<Sprite> HeadPortraitList = new List<Sprite>();
        // Index = Global.CountryNames index.
        public List<Sprite> NationalFlagList = new List<Sprite>();
        // Index = rank - 1.
        public List<Sprite> SettlementRanking = new List<Sprite>();
        // Index = dice point - 1.
        public List<Sprite> PointSpList = new List<Sprite>();
        // Dice rolling frames.
        public List<Sprite> PointAniSpList = new List<Sprite>();
        // Index = colour.
        public List<Sprite> PointNumBgList = new List<Sprite>();
        // Index = colour.
        public List<RuntimeAnimatorController> MapColorController = new List<RuntimeAnimatorController>();

        public Sprite FBLogionIn;
        public Sprite FBLogionOut;
        public Sprite MainWndFbLoginSp1;
        public Sprite MainWndFbLoginSp2;
        public Sprite AutoPlayerSp1;
        public Sprite AutoPlayerSp2;
        public Sprite RoomAddFriend;
        public Sprite SettlementBgSelf;
        public Sprite SettlementBgOther;

        private void Awake()
        {
            Instance = this;
        }

        private void OnDestroy()
        {
            // Clears only when this is still the registered copy, so destroying an earlier
            // duplicate leaves the newer Instance in place.
            if (Instance == this)
            {
                Instance = null;
            }
        }
    }
}
