/*
 * Plain level. Start shows every box type's remaining count and resets the shared score and
 * game-over flag. GetCountFuture and Touch forward unchanged to GameManagerAll.
 */
using UnityEngine;

public class GameManagerLv9 : GameManagerAll
{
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
