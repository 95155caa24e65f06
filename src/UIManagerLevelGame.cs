/*
 * Level-select screen. It reads the saved unlocked level from GamePlayManager, hides the
 * closed-state button of every unlocked level, and pulses the button of the highest unlocked one.
 * Level indices are zero-based: a saved value of 0 unlocks Level1, and a saved value of n unlocks
 * Level1 through Level(n+1). Each LoadLevel method asks Loading for its scene only when that level
 * is unlocked.
 */
using UnityEngine;
using DG.Tweening;
public class UIManagerLevelGame : MonoBehaviour
{
    /// <summary>
    /// Both arrays are indexed by zero-based level and need at least currentLevel + 1 entries.
    /// </summary>
    [SerializeField] private GameObject[] m_BtnLevelClose;
    [SerializeField] private GameObject[] m_BtnLevelOpen;
    private int currentLevel;
    private void Awake()
    {
        currentLevel = GamePlayManager.Instance.GetCurrentLevel();
        // Includes currentLevel itself: with a saved level of 2, closed buttons 0, 1 and 2 are
        // hidden.
        for (int i = 0; i < currentLevel + 1; i++)
        {
            m_BtnLevelClose[i].SetActive(false);
        }
    }
    // Start is called before the first frame update
    void Start()
    {
       
        
            // Only the newest unlocked level's button pulses, scaling to 1.2 and back each second,
            // endlessly.
            m_BtnLevelOpen[currentLevel].transform.DOScale(1.2f, 1f).SetLoops(-1, LoopType.Yoyo)
                .SetAutoKill(true);
        

    }

    public void MoreGame()
    {
        // Opens an external store page through the platform.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.moregames&hl");
       
    }

    public void LoadMenuGame()
    {
        Loading.Instance.LoadScene("MenuGame");
    }
    /// <summary>
    /// Every LoadLevel method follows one rule: LevelN loads only when currentLevel is at least N -
    /// 1. For example, LoadLevel4 needs a saved level of 3 or more, and otherwise the tap does
    /// nothing.
    /// </summary>
    public void LoadLevel1()
    {
        if (currentLevel >= 0)
        {
            Loading.Instance.LoadScene("Level1");
        }
        
    }

    public void LoadLevel2()
    {
        if (currentLevel >= 1)
        {
            Loading.Instance.LoadScene("Level2");

        }
    }
    public void LoadLevel3()
    {
        if (currentLevel >= 2)
        {
            Loading.Instance.LoadScene("Level3");

        }
    }
    public void LoadLevel4()
    {
        if (currentLevel >= 3)
        {
            Loading.Instance.LoadScene("Level4");
        }
    }
    public void LoadLevel5()
    {
        if (currentLevel >= 4)
        {
            Loading.Instance.LoadScene("Level5");
        }
    }
    public void LoadLevel6()
    {
        if (currentLevel >= 5)
        {
            Loading.Instance.LoadScene("Level6");
        }
    }
    public void LoadLevel7()
    {
        if (currentLevel >= 6)
        {
            Loading.Instance.LoadScene("Level7");
        }
    }
    public void LoadLevel8()
    {
        if (currentLevel >= 7)
        {
            Loading.Instance.LoadScene("Level8");
        }
    }
    public void LoadLevel9()
    {
        if (currentLevel >= 8)
        {
            Loading.Instance.LoadScene("Level9");
        }
    }
    public void LoadLevel10()
    {
        if (currentLevel >= 9)
        {
            Loading.Instance.LoadScene("Level10");
        }
    }
    public void LoadLevel11()
    {
        if (currentLevel >= 10)
        {
            Loading.Instance.LoadScene("Level11");
        }
    }
    /// <summary>
    /// The last gate: Level12 needs a saved level of 11 or more.
    /// </summary>
    public void LoadLevel12()
    {
        if (currentLevel >= 11)
        {
            Loading.Instance.LoadScene("Level12");
        }
    }
}
