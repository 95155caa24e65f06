/*
 * Main menu. Awake mirrors the saved sound setting from SoundManager onto the two music toggle
 * objects, and Start pulses the play button. The buttons load the level-select scene, open a store
 * page, or switch music on or off, saving the choice and starting or stopping audioBG.
 */
using UnityEngine;
using DG.Tweening;
public class UIManagerMenu : MonoBehaviour
{
    [SerializeField] private GameObject m_OnMusic;
    [SerializeField] private GameObject m_OffMusic;
    /// <summary>
    /// True while music is on. It starts from the saved setting, so the first toggle switches to
    /// the opposite state.
    /// </summary>
    private bool m_IsOnOffSound;
    private int m_IndexSound;
    [SerializeField] private GameObject m_BtnPlay;
    private void Awake()
    {
        if (SoundManager.Instance.GetSound() == 0)
        {
            // With music on, the on-object is hidden and the off-object is shown. OnOffMusic uses
            // the same pairing.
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

    // Start is called before the first frame update
    void Start()
    {
        m_BtnPlay.transform.DOScale(1.05f, 1f).SetLoops(-1,LoopType.Yoyo).SetAutoKill(true);
    }

    public void PlayGame()
    {
       Loading.Instance.LoadScene("LevelMenu");
    }

    public void MoreGame()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.moregames&hl");
       
    }

    public void OnOffMusic()
    {
        m_IsOnOffSound = !m_IsOnOffSound;
        if (m_IsOnOffSound)
        {
            // Saves 0 for on and 1 for off, which are the values SoundManager.Awake reads on the
            // next launch.
            m_IndexSound = 0;
            SoundManager.Instance.SetSound(m_IndexSound);
            SoundManager.Instance.audioBG.Play();
            m_OnMusic.SetActive(false);
            m_OffMusic.SetActive(true);
        }
        else
        {   
            m_IndexSound = 1;
            SoundManager.Instance.SetSound(m_IndexSound);
            SoundManager.Instance.audioBG.Stop();
            m_OnMusic.SetActive(true);
            m_OffMusic.SetActive(false);
            
        }
    }
    
}
