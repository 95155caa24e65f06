/*
 * Drives the gameplay and menu UI: it writes counters and scores into Text labels, shows the
 * game-over and win panels, toggles background music through SoundManager, and navigates through
 * Loading or a direct scene reload. Awake hides both result panels and syncs the music buttons
 * with the stored sound setting before Start begins a looping pulse tween. The win path reads and
 * updates the best score kept by GamePlayManager, and each level loader may raise the level
 * GamePlayManager records before loading its scene.
 */
using DG.Tweening;
using Plugin;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class UIManager : SingletonTemplate<UIManager> {
    [SerializeField]
    private Text m_TxtCountBoxSmall;
    [SerializeField]
    private Text m_TxtCountBoxBig;
    [SerializeField]
    private Text m_TxtCountBoxHeight;
    [SerializeField]
    private Text m_TxtCountBoxTron;
    [SerializeField]
    private Text m_txtCountBoxTamGiac;
    [SerializeField]
    private Text m_CountDestroy;
    /// <summary>
    /// Result panels start hidden in Awake and are shown by GameOVer or GameWin.
    /// </summary>
    [SerializeField]
    private GameObject m_GameOVer;
    [SerializeField]
    private GameObject m_GameWin;
    [SerializeField]
    private Text m_BestScore;
    [SerializeField]
    private Text m_Score;
    [SerializeField]
    private Text m_txtScoreView;
    /// <summary>
    /// Only one music button is active at a time; m_OffMusic is the one shown while music plays.
    /// </summary>
    [SerializeField]
    private GameObject m_OnMusic;
    [SerializeField]
    private GameObject m_OffMusic;
    [SerializeField]
    private GameObject m_NextStacks;
    /// <summary>
    /// True while background music is on; it decides which button is visible and is flipped by
    /// OnOffMusic.
    /// </summary>
    private bool m_IsOnOffSound;
    /// <summary>
    /// Value handed to SoundManager.SetSound: 0 for music on, 1 for off.
    /// </summary>
    private int m_IndexSound;

    private void Start()
    {
        // Scales the marker up to 1.2 over one second and back, forever (-1 loops with Yoyo),
        // giving a pulse.
        m_NextStacks.transform.DOScale(1.2f, 1f).SetLoops(-1, LoopType.Yoyo).SetAutoKill(true);
    }

    private void Awake()
    {
        m_GameOVer.SetActive(false);
        m_GameWin.SetActive(false);
        // A stored value of 0 means music on and any other value means off, so the flag and
        // buttons match the saved setting before any toggle.
        if (SoundManager.Instance.GetSound() == 0)
        {
            m_OnMusic.SetActive(false);
            m_OffMusic.SetActive(true);
            m_IsOnOffSound = true;
        }
        else
        {
            m_OnMusic.SetActive(true);
            m_OffMusic.SetActive(false);
            m_IsOnOffSound = false;
        }
    }

    public void OnOffMusic()
    {
        // The flag is flipped before the checks, so the branches act on the new state and only one
        // of them can run.
        m_IsOnOffSound = !m_IsOnOffSound;
        if (m_IsOnOffSound == true)
        {
            m_IndexSound = 0;
            SoundManager.Instance.SetSound(m_IndexSound);
            // Turning music on saves the setting and starts audioBG at once; the off branch stops
            // it.
            SoundManager.Instance.audioBG.Play();
            m_OnMusic.SetActive(false);
            m_OffMusic.SetActive(true);
        }
        if (m_IsOnOffSound == false)
        {
            m_IndexSound = 1;
            SoundManager.Instance.SetSound(m_IndexSound);
            SoundManager.Instance.audioBG.Stop();
            m_OnMusic.SetActive(true);
            m_OffMusic.SetActive(false);
        }
    }

    public void LoadMenuLevel()
    {
        Loading.Instance.LoadScene("LevelMenu");
    }

    public void LoadHome()
    {
        Loading.Instance.LoadScene("MenuGame");
    }

    public void ShowScoreView(int score)
    {
        m_txtScoreView.text = score.ToString();
    }

    public void ShowCountTron(int count)
    {
        m_TxtCountBoxTron.text = count.ToString();
    }

    public void ShowCountTamGiac(int count)
    {
        m_txtCountBoxTamGiac.text = count.ToString();
    }

    public void ShowCountDestroy(int count)
    {
        // Shows progress against a fixed goal of three, e.g. 2 becomes "2 / 3".
        m_CountDestroy.text = count.ToString() + " / 3";
    }

    public void ShowCountSmall(int count)
    {
        m_TxtCountBoxSmall.text = count.ToString();
    }

    public void ShowCountBig(int count)
    {
        m_TxtCountBoxBig.text = count.ToString();
    }

    public void ShowCountHeight(int count)
    {
        m_TxtCountBoxHeight.text = count.ToString();
    }

    public void GameOVer()
    {
        // Integer Random.Range excludes its upper bound, so this yields 0 or 1 and an interstitial
        // is requested about half the time.
        int showinterstitial = Random.Range(0, 2);
        if(showinterstitial == 1)
        {
            AdmobController.instance.showInterstitial();
        }
        m_GameOVer.SetActive(true);
        // Raises this canvas's sorting order so the result panel draws above canvases with a lower
        // order.
        gameObject.GetComponent<Canvas>().sortingOrder = 6;
    }

    public void GameWin(int score)
    {
        int showinterstitial = Random.Range(0, 2);
        if (showinterstitial == 1)
        {
            AdmobController.instance.showInterstitial();
        }
        m_GameWin.SetActive(true);
        gameObject.GetComponent<Canvas>().sortingOrder = 6;
        // The shown score is copied from the live score label, not formatted from the score
        // argument.
        m_Score.text = m_txtScoreView.text;
        // Best score changes only on a strict improvement: with best 100, a score of 120 stores
        // 120, while 100 leaves it; the label then shows the stored value.
        if (score > GamePlayManager.Instance.GetBestScore())
        {
            GamePlayManager.Instance.SetBestScore(score);
        }
        m_BestScore.text = GamePlayManager.Instance.GetBestScore().ToString();
    }

    public void RestartGame()
    {
        // Reloads the active scene directly by build index, bypassing Loading.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    public void LoadLevel1()
    {
        // Level indexes are zero-based, one below the scene number.
        int level = 0;
        // The recorded level only moves up: with current level 3 this call leaves it at 3, while
        // LoadLevel5 (index 4) would set it to 4. The scene loads either way.
        if (level >= GamePlayManager.Instance.GetCurrentLevel())
        {
            GamePlayManager.Instance.SetLevel(level);
        }
        Loading.Instance.LoadScene("Level1");
    }

    public void LoadLevel2()
    {
        int level = 1;
        if (level >= GamePlayManager.Instance.GetCurrentLevel())
        {
            GamePlayManager.Instance.SetLevel(level);
        }
        Loading.Instance.LoadScene("Level2");
    }

    public void LoadLevel3()
    {
        int level = 2;
        if (level >= GamePlayManager.Instance.GetCurrentLevel())
        {
            GamePlayManager.Instance.SetLevel(level);
        }
        Loading.Instance.LoadScene("Level3");
    }

    public void LoadLevel4()
    {
        int level = 3;
        if (level >= GamePlayManager.Instance.GetCurrentLevel())
        {
            GamePlayManager.Instance.SetLevel(level);
        }
        Loading.Instance.LoadScene("Level4");
    }

    public void LoadLevel5()
    {
        int level = 4;
        if (level >= GamePlayManager.Instance.GetCurrentLevel())
        {
            GamePlayManager.Instance.SetLevel(level);
        }
        Loading.Instance.LoadScene("Level5");
    }

    public void LoadLevel6()
    {
        int level = 5;
        if (level >= GamePlayManager.Instance.GetCurrentLevel())
        {
            GamePlayManager.Instance.SetLevel(level);
        }
        Loading.Instance.LoadScene("Level6");
    }

    public void LoadLevel7()
    {
        int level = 6;
        if (level >= GamePlayManager.Instance.GetCurrentLevel())
        {
            GamePlayManager.Instance.SetLevel(level);
        }
        Loading.Instance.LoadScene("Level7");
    }

    public void LoadLevel8()
    {
        int level = 7;
        if (level >= GamePlayManager.Instance.GetCurrentLevel())
        {
            GamePlayManager.Instance.SetLevel(level);
        }
        Loading.Instance.LoadScene("Level8");
    }

    public void LoadLevel9()
    {
        int level = 8;
        if (level >= GamePlayManager.Instance.GetCurrentLevel())
        {
            GamePlayManager.Instance.SetLevel(level);
        }
        Loading.Instance.LoadScene("Level9");
    }

    public void LoadLevel10()
    {
        int level = 9;
        if (level >= GamePlayManager.Instance.GetCurrentLevel())
        {
            GamePlayManager.Instance.SetLevel(level);
        }
        Loading.Instance.LoadScene("Level10");
    }

    public void LoadLevel11()
    {
        int level = 10;
        if (level >= GamePlayManager.Instance.GetCurrentLevel())
        {
            GamePlayManager.Instance.SetLevel(level);
        }
        Loading.Instance.LoadScene("Level11");
    }

    /// <summary>
    /// Highest of the twelve loaders; index 11 pairs with scene Level12.
    /// </summary>
    public void LoadLevel12()
    {
        int level = 11;
        if (level >= GamePlayManager.Instance.GetCurrentLevel())
        {
            GamePlayManager.Instance.SetLevel(level);
        }
        Loading.Instance.LoadScene("Level12");
    }
}
