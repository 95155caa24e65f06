/*
 * Level with two moving bricks. Start shows each box type's remaining count and resets the shared
 * score and game-over flag. It then tweens each brick's Rigidbody2D toward its own end marker over
 * 3 seconds and back, endlessly. GetCountFuture and Touch forward to GameManagerAll unchanged.
 */
using UnityEngine;
using DG.Tweening;
public class GameManagerLv4 : GameManagerAll
{
    private Rigidbody2D ridLeft;
    private Rigidbody2D ridRight;
    [SerializeField]private GameObject m_BrickLeft;
    [SerializeField]private GameObject m_BrickRight;
    [SerializeField] private GameObject m_PosEndLeft;
    [SerializeField] private GameObject m_PosEndRight;
    private int count;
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
        ridLeft = m_BrickLeft.GetComponent<Rigidbody2D>();
        ridRight = m_BrickRight.GetComponent<Rigidbody2D>();
        // The end markers' positions are read once here. Moving a marker after Start does not
        // change a brick's path, and each brick yoyos between its start point and its marker.
        ridLeft.DOMove(m_PosEndLeft.transform.position, 3).SetLoops(-1, LoopType.Yoyo)
            .SetAutoKill(true);
        ridRight.DOMove(m_PosEndRight.transform.position, 3).SetLoops(-1, LoopType.Yoyo)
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
