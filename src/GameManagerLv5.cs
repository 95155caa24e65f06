/*
 * Level with a faster brick. Start shows each box type's remaining count and resets the shared
 * score and game-over flag. It then tweens the brick's Rigidbody2D up 1 unit and back every
 * second, endlessly. GetCountFuture and Touch forward to GameManagerAll.
 */
using UnityEngine;
using DG.Tweening;
public class GameManagerLv5 : GameManagerAll
{
    [SerializeField]private GameObject m_Brick;
    private int count;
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
        // The target is computed once from the brick's position at Start, so the loop stays
        // between two fixed points.
        rid.DOMove(m_Brick.transform.position + new Vector3(0, 1f, 0), 1f).SetLoops(-1, LoopType.Yoyo)
            .SetAutoKill(true);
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
