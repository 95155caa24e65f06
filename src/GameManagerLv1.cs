/*
 * First level. Start loops a pulse and a sideways sway on a tutorial hint, shows each box type's
 * remaining count, and resets the shared score and game-over flag. Touch hides the hint before
 * handing the tap to GameManagerAll.
 */
using DG.Tweening;
using UnityEngine;
public class GameManagerLv1 : GameManagerAll
{
    [SerializeField] private GameObject m_TapTapToturial;
    private int count;
    // Start is called before the first frame update
    void Start()
    {
        // With -1 loops and Yoyo, the hint keeps scaling to 1.2 and back each second, and the next
        // line sways it 2 units right and back every 2 seconds.
        m_TapTapToturial.transform.DOScale(1.2f, 1f).SetLoops(-1,LoopType.Yoyo).SetAutoKill(true);
        m_TapTapToturial.transform.DOMove(m_TapTapToturial.transform.position+ new Vector3(2f,0f,0f), 2f).SetLoops(-1,LoopType.Yoyo).SetAutoKill(true);
        UIManager.Instance.ShowCountSmall(CountBoxSmall);
        UIManager.Instance.ShowCountBig(CountBoxBig);
        UIManager.Instance.ShowCountHeight(CountBoxHeight);
        UIManager.Instance.ShowCountTron(CountBoxTron);
        UIManager.Instance.ShowCountTamGiac(CountBoxTamGiac);
        GamePlayManager.Instance.Score = 0;
        GamePlayManager.Instance.IsOver = false;
    }
    public void GetCountFuture(int count)
    {
        base.GetCountFuture(count);
    }

    public void Touch()
    {
        m_TapTapToturial.SetActive(false);
        base.Touch();
    }
}
