/*
 * Reports achievement progress to the PlayerDataManager singleton: each completeAchi_ method
 * forwards one fixed string id and a step amount to completeAchievement, and the fixed-event ones
 * always pass 1. completeAchi_Perfect is the only method that decides anything itself. It reads
 * the current players and pieces from the ChessGameMng singleton, so it depends on that game state
 * still being in place when it is called. getAchievement and getAllAchievement pass claim and list
 * requests straight through. The class keeps no state of its own.
 */
using System.Collections.Generic;

namespace JALMEDEX
{
public sealed class AchievementMng : Singleton<AchievementMng> {

    public void completeAchi_LoginFb() {
        Singleton<PlayerDataManager>.Instance.completeAchievement("1", 1);
    }

    public void completeAchi_ShareGame() {
        Singleton<PlayerDataManager>.Instance.completeAchievement("2", 1);
    }

    /// <summary>
    /// Qualifying ranks depend on the player count: with more than two players, ranking 0 or 1
    /// qualifies, otherwise only ranking 0. For example, playerNums 4 with ranking 1 goes on to the
    /// piece scan, but playerNums 2 with ranking 1 reports nothing. Both branches then run the same
    /// scan before reporting id "3" with step 1.
    /// </summary>
    public void completeAchi_Perfect(int playerNums, int ranking) {
        if (playerNums > 2) {
            if (ranking == 0 || ranking == 1) {
                //机器人阵营未出子时出完子
                Dictionary<LudoProto.EChessForce, ChessPlayer> tmpDic = Singleton<ChessGameMng>.Instance.att_chessPlayers;
                // The local force is skipped, so only opponents' pieces are checked. If
                // att_chessPlayers holds no other force, nothing blocks the report.
                foreach (KeyValuePair<LudoProto.EChessForce, ChessPlayer> t in tmpDic)
                {
                    if (t.Key != Singleton<ChessGameMng>.Instance.att_local_chessForce)
                    {
                        Dictionary<LudoProto.EChessSerialNum, ChessPiece> chessPieceDic = t.Value.att_chessPieces;
                        foreach (KeyValuePair<LudoProto.EChessSerialNum, ChessPiece> c in chessPieceDic)
                        {
                            if (c.Value.att_is_action)
                            {
                                // This return leaves the whole method, not just the inner loop, so
                                // a single acting opponent piece cancels the report.
                                return;
                            }
                        }
                    }
                }
                Singleton<PlayerDataManager>.Instance.completeAchievement("3", 1);
            }
        } else {
            // This two-player branch repeats the scan above; a change to the check must be made in
            // both branches.
            if (ranking == 0) {
                Dictionary<LudoProto.EChessForce, ChessPlayer> tmpDic = Singleton<ChessGameMng>.Instance.att_chessPlayers;
                foreach (KeyValuePair<LudoProto.EChessForce, ChessPlayer> t in tmpDic)
                {
                    if (t.Key != Singleton<ChessGameMng>.Instance.att_local_chessForce)
                    {
                        Dictionary<LudoProto.EChessSerialNum, ChessPiece> chessPieceDic = t.Value.att_chessPieces;
                        foreach (KeyValuePair<LudoProto.EChessSerialNum, ChessPiece> c in chessPieceDic)
                        {
                            if (c.Value.att_is_action)
                            {
                                return;
                            }
                        }
                    }
                }
                Singleton<PlayerDataManager>.Instance.completeAchievement("3", 1);
            }                   
        }
    }

    public void completeAchi_ContinuityTwiSix() {
        Singleton<PlayerDataManager>.Instance.completeAchievement("5", 1);
    }

    public void completeAchi_FirstTackOff() {
        Singleton<PlayerDataManager>.Instance.completeAchievement("6", 1);
    }

    /// <summary>
    /// The caller's addStep is passed through unchanged as the increment, unlike the fixed-event
    /// methods above.
    /// </summary>
    public void completeAchi_BeatComputerTimes(int addStep) {
        Singleton<PlayerDataManager>.Instance.completeAchievement("4", addStep);
    }

    public void completeAchi_EatChessTimes(int addStep) {
        Singleton<PlayerDataManager>.Instance.completeAchievement("15", addStep);
    }

    public void completeAchi_AddFriendTimes(int addStep) {
        Singleton<PlayerDataManager>.Instance.completeAchievement("20", addStep);
    }

    public void completeAchi_MatchingRankingFirst(int addStep) {
        Singleton<PlayerDataManager>.Instance.completeAchievement("19", addStep);
    }

    //连续出子
    public void completeAchi_ContinuityTackOff(int stepValue) {
        Singleton<PlayerDataManager>.Instance.completeAchievement("7", stepValue);
    }
    //一局吃对方
    public void completeAchi_ContinuityEat(int stepValue) {
        Singleton<PlayerDataManager>.Instance.completeAchievement("11", stepValue);
    }
    //一局被对方吃
    public void completeAchi_ContinuityBeEat(int stepValue) {
        Singleton<PlayerDataManager>.Instance.completeAchievement("12", stepValue);
    }
    //一局进终点
    public void completeAchi_ContinuityEnterEnd(int stepValue) {
        Singleton<PlayerDataManager>.Instance.completeAchievement("13", stepValue);
    }
    //单次游戏中吃其他棋子
    public void completeAchi_OneGameEat(int stepValue) {
        Singleton<PlayerDataManager>.Instance.completeAchievement("9", stepValue);
    }
    //单次游戏中被其他棋子吃
    public void completeAchi_OneGameBeEat(int stepValue) {
        Singleton<PlayerDataManager>.Instance.completeAchievement("10", stepValue);
    }

    //得到金币
    public void completeAchi_Coin(int stepValue) {
        Singleton<PlayerDataManager>.Instance.completeAchievement("21", stepValue);
    }

    //玩家等级
    public void completeAchi_Level(int stepValue) {
        Singleton<PlayerDataManager>.Instance.completeAchievement("22", stepValue);
    }

    //匹配对战赢得  
    public void completeAchi_MatchingVictory(int stepValue) {
        Singleton<PlayerDataManager>.Instance.completeAchievement("16", stepValue);
    }

    //匹配对战输了
    public void completeAchi_MatchingFail(int stepValue) {
        Singleton<PlayerDataManager>.Instance.completeAchievement("17", stepValue);
    }

    //最大连续胜利
    public void completeAchi_MatchingContinuousVictory(int stepValue) {
        Singleton<PlayerDataManager>.Instance.completeAchievement("18", stepValue);
    }


    //获取一条成就领取奖励
    public void getAchievement(string id) {
        // Null or empty ids are dropped here and never reach PlayerDataManager.
        if (string.IsNullOrEmpty(id)) {
            return;
        }
        Singleton<PlayerDataManager>.Instance.getAchievement(id);
    }

    //获取列表
    public void getAllAchievement() {
        Singleton<PlayerDataManager>.Instance.getAllAchievement();
    }
}
}
