/*
 * Keeps a table of game states and forwards Enter, Exit and the per-frame calls to the current
 * one. Init must run before ChangeState, which looks the state up in the table; only EGST_Play is
 * registered.
 */
using System.Collections.Generic;

namespace JALMEDEX
{
    /// <summary>
    /// One state of the game, driven by GameStateManager.
    /// </summary>
    public abstract class GameState
    {
        public virtual void Enter() { }
        public virtual void Exit() { }
        public virtual void Update(float dt) { }
        public virtual void FixedUpdate(float dt) { }
        public virtual void LateUpdate(float dt) { }
    }

    public sealed class GameStateManager : Singleton<GameStateManager>
    {
        private Dictionary<EGameStateType, GameState> m_states;
        private GameState m_current;

        public void Init()
        {
            m_states = new Dictionary<EGameStateType, GameState>();
            m_states[EGameStateType.EGST_Play] = new GameStatePlay();
            m_current = null;
        }

        public void ChangeState(EGameStateType type)
        {
            // Exit runs on the old state before Enter on the new one, so the old state's listeners
            // are removed before the new state adds its own; changing to the current state exits
            // and re-enters it.
            if (m_current != null)
            {
                m_current.Exit();
            }
            m_current = m_states[type];
            m_current.Enter();
        }

        public void Update(float dt)
        {
            if (m_current != null)
            {
                m_current.Update(dt);
            }
        }

        public void FixedUpdate(float dt)
        {
            if (m_current != null)
            {
                m_current.FixedUpdate(dt);
            }
        }

        public void LateUpdate(float dt)
        {
            if (m_current != null)
            {
                m_current.LateUpdate(dt);
            }
        }

        public void Destroy()
        {
            if (m_current != null)
            {
                m_current.Exit();
            }
            // After Destroy the update methods do nothing until ChangeState runs again.
            m_current = null;
        }
    }
}
