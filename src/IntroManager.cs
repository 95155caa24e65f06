/*
 * Plays the end-of-level countdown. StartIntro, called by GameManagerAll after the last box, waits
 * one second and then shows the sprites of m_SpriteNumber on m_Number, one per second. If
 * GamePlayManager.IsOver becomes true, it hides the number and stops. Otherwise it calls
 * UIManager.GameWin with the score it was given.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class IntroManager : SingletonTemplate<IntroManager>
{
    [SerializeField] private GameObject m_Number;

    [SerializeField] private Sprite[] m_SpriteNumber;
    private void Awake()
    {
        base.Awake();
        // Hidden until a countdown starts.
        m_Number.SetActive(false);
    }

    public void StartIntro(int score)
    {
        StartCoroutine(IntroEndLevel(score));
    }

    IEnumerator IntroEndLevel(int scores)
    {
       
        yield return new WaitForSeconds(1f);
        m_Number.SetActive(true);
        int count = 0;
        while (count < m_SpriteNumber.Length)
           {
               // Checked before each sprite. A loss during the last sprite's second is caught by
               // the check after the loop.
               if (GamePlayManager.Instance.IsOver)
               {
                   m_Number.SetActive(false);
                   yield break;
               }
             
            
               m_Number.GetComponent<SpriteRenderer>().sprite = m_SpriteNumber[count];
               count += 1;
               yield return new WaitForSeconds(1f);
               
           }

           m_Number.SetActive(false);
           if (!GamePlayManager.Instance.IsOver)
           {
               UIManager.Instance.GameWin(scores);
           }
         
        
    }
}
