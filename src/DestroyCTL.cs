/*
 * Counts what hits this object. Every contact costs 20 points, with the score kept at zero or
 * above. A contact with an object tagged Wall ends the game. Any other contacting object is
 * destroyed and counted, and the third such object also ends the game.
 */
using UnityEngine;

public class DestroyCTL : MonoBehaviour
{
  
    
    private int countDestroy;
    private void Awake()
    {
        UIManager.Instance.ShowCountDestroy(countDestroy);
    }
    private void OnCollisionEnter2D(Collision2D coll)
    {
        GamePlayManager.Instance.Score -= 20;
        if (GamePlayManager.Instance.Score < 0)
        {
            GamePlayManager.Instance.Score = 0;
        }
        if (coll.gameObject.tag == "Wall")
        {
            UIManager.Instance.GameOVer();
            GamePlayManager.Instance.IsOver = true;
        }
        else
        {
            countDestroy += 1;
            Destroy(coll.gameObject);
            UIManager.Instance.ShowCountDestroy(countDestroy);
           
            // Because this uses ==, it fires once: after the third object the count moves on to 4
            // and the check fails from then on.
            if (countDestroy == 3)
            {
                UIManager.Instance.GameOVer();
                GamePlayManager.Instance.IsOver = true;
            }
        }
        

    }
   
}
