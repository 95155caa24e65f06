/*
 * Level with a brick. Start shows each box type's remaining count, resets the shared score and
 * game-over flag, and caches the brick's Rigidbody2D. Unlike the other brick levels, no tween
 * starts here. GetCountFuture and Touch forward to GameManagerAll.
 */
using UnityEngine;
using DG.Tweening;
public class GameManagerLv7 : GameManagerAll
{
    [SerializeField]private GameObject m_Brick;
    private int count;
    private bool m_isMoveBrick;
    private Rigidbody2D rid;
    // Start is called before the first frame update
    void Start()
   
    {
        UIManager.Instance.ShowCountSmall(CountBoxSmall);
        UIManager.Instance.ShowCountBig(CountBoxBig);
        UIManager.Instance.ShowCountHeight(CountBoxHeight);
        UIManager.Instance.ShowCountTron(CountBoxTron);
        UIManager.Instance.ShowCountTamGiac(CountBoxTamGiac);
        GamePlayManager.Instance.Score = 0;
        GamePlayManager.Instance.IsOver = false;
        rid = m_Brick.GetComponent<Rigidbody2D>();
    }

    private void MoveBrick()
    {
        // A single tween with no loop: it lifts the brick 1 unit from its current position over
        // one second. It relies on rid having been set in Start.
        rid.DOMove(m_Brick.transform.position + new Vector3(0, 1f, 0), 1f);
    }
    public void GetCountFuture(int count)
    {
        base.GetCountFuture(count);
    }

    public void Touch()
    {
       
        base.Touch();
    }
  
}
