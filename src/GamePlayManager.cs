/*
 * Singleton that holds the current score and game-over flag in memory. It also saves the unlocked
 * level and the best score through PlayerPrefs under fixed keys.
 */
using UnityEngine;
using DG.Tweening;
public class GamePlayManager : SingletonTemplate<GamePlayManager>
{
    private const string m_BestScore = "Best";
    private const string m_CurrentLevel = "CurentLevel";
    private int m_Score;
    private bool m_IsOver;
    
    public void SetLevel(int level)
    {
        PlayerPrefs.SetInt(m_CurrentLevel,level);
    }
    public int GetCurrentLevel()
    {
        // PlayerPrefs.GetInt returns 0 for a key that was never written, so a first run reports
        // level 0.
        return PlayerPrefs.GetInt(m_CurrentLevel);
    }
    public int Score
    {
        get => m_Score;
        set => m_Score = value;
    }
    private void Awake()
    {
        // Registers or rejects this instance as the singleton before resetting the flag.
        base.Awake();
        IsOver = false;
    }

    public bool IsOver
    {
        get => m_IsOver;
        set => m_IsOver = value;
    }
    public void SetBestScore(int score)
    {
        PlayerPrefs.SetInt(m_BestScore,score);
    }
    public int GetBestScore()
    {
        return PlayerPrefs.GetInt(m_BestScore);
    }
}
