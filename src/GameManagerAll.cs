/*
 * Runs a tap-to-place sequence. m_ListInitStacks gives box types 1 to 5 in spawn order. Each
 * Touch, while entries remain, spawns the next box at the pointer's world position, lowers that
 * type's remaining count, adds its points to the shared score and refreshes the UI. GetCountFuture
 * moves the m_LightCurrentBox marker under the idle box of the upcoming type. After the final
 * entry spawns, IntroManager starts the end-of-level countdown with the score. The level
 * subclasses do their own scene setup in Start and forward to these methods.
 */
using UnityEngine;
using DG.Tweening;
public class GameManagerAll : MonoBehaviour
{
    /// <summary>
    /// Prefabs indexed by type minus one: type 1 spawns m_Stacks[0] and type 5 spawns m_Stacks[4].
    /// </summary>
    [SerializeField] private GameObject[] m_Stacks;

    /// <summary>
    /// Indexed the same way as m_Stacks. The marker is sent to a point 0.5 units below the idle box
    /// of the matching type.
    /// </summary>
    [SerializeField] private GameObject[] m_IdleBox;

    [SerializeField] private GameObject m_LightCurrentBox;

    /// <summary>
    /// Remaining counts, one per type, shown through UIManager. Each spawn of a type subtracts one,
    /// and nothing stops the count from going below zero.
    /// </summary>
    public int CountBoxSmall;
    public int CountBoxBig;
    public int CountBoxHeight;
    public int CountBoxTron;
    public int CountBoxTamGiac;

    /// <summary>
    /// Type codes in spawn order. Any value other than 1 to 5 spawns nothing, but count still
    /// advances past it.
    /// </summary>
    [SerializeField] private int[] m_ListInitStacks;

    private Vector3 m_PosNextStack;

    /// <summary>
    /// Index of the next entry to spawn. It equals the list length once the last entry has spawned.
    /// </summary>
    private int count;

    /// <summary>
    /// Set by Touch and cleared at the end of Click, so a Touch that arrives while Click is running
    /// is ignored.
    /// </summary>
    private bool isClick;
    
    // Awake, not Start: each level defines its own Start, and Unity calls only the most derived one.
    void Awake()
    {
        // -1 makes GetCountFuture preview entry 0, the first box to be spawned.
        GetCountFuture(-1);
    }

    /// <summary>
    /// Previews entry count + 1 by tweening the marker over one second. Nothing moves when count is
    /// the last index or beyond. Example: with a list of length 4, GetCountFuture(2) previews index
    /// 3, while GetCountFuture(3) does nothing.
    /// </summary>
    public virtual void GetCountFuture(int count)
    {
        if (count < m_ListInitStacks.Length - 1)
        {
            int type = m_ListInitStacks[count + 1];
            switch (type)
            {
                 case 1:
                     m_PosNextStack = m_IdleBox[0].transform.position + new Vector3(0f, -0.5f, 0f);
                     m_LightCurrentBox.transform.DOMove(m_PosNextStack, 1f);
                     break;
                 case 2:
                     m_PosNextStack = m_IdleBox[1].transform.position + new Vector3(0f, -0.5f, 0f);
                     m_LightCurrentBox.transform.DOMove(m_PosNextStack, 1f);
                     break;
                 case 3:
                     m_PosNextStack = m_IdleBox[2].transform.position + new Vector3(0f, -0.5f, 0f);
                     m_LightCurrentBox.transform.DOMove(m_PosNextStack, 1f);
                     break;
                 case 4:
                     m_PosNextStack = m_IdleBox[3].transform.position + new Vector3(0f, -0.5f, 0f);
                     m_LightCurrentBox.transform.DOMove(m_PosNextStack, 1f);
                     break;
                 case 5:
                     m_PosNextStack = m_IdleBox[4].transform.position + new Vector3(0f, -0.5f, 0f);
                     m_LightCurrentBox.transform.DOMove(m_PosNextStack, 1f);
                     break;
             }
        }
    }
    void Click()
    {
        // Only x and y are kept further down, so every box spawns on the z = 0 plane.
        Vector3 posSpawn = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        if (count < m_ListInitStacks.Length)
        {
           
            int type = m_ListInitStacks[count];
            // Called with count before the increment, so it previews the entry after the one being
            // spawned now.
            GetCountFuture(count);
            count++;
               // Points per type: type 1 adds 1, type 2 adds 2, type 3 adds 3, type 4 adds 5 and
               // type 5 adds 4.
               switch (type)
               {
                   case 1:
                   
                       Instantiate(m_Stacks[0], new Vector3(posSpawn.x, posSpawn.y,0f), Quaternion.identity);
                       CountBoxSmall -= 1;
                       UIManager.Instance.ShowCountSmall(CountBoxSmall);
                       GamePlayManager.Instance.Score+= 1;
                       break;
                   case 2:
                       Instantiate(m_Stacks[1],new Vector3(posSpawn.x, posSpawn.y,0f) , Quaternion.identity);
                       CountBoxBig -= 1;
                       UIManager.Instance.ShowCountBig(CountBoxBig);
                       GamePlayManager.Instance.Score += 2;
                       break;
                   case 3:
                       Instantiate(m_Stacks[2],new Vector3(posSpawn.x, posSpawn.y,0f) , Quaternion.identity);
                       CountBoxHeight -= 1;
                       GamePlayManager.Instance.Score += 3;
                       UIManager.Instance.ShowCountHeight(CountBoxHeight);
                       break;
                   case 4:
                       Instantiate(m_Stacks[3],new Vector3(posSpawn.x, posSpawn.y,0f) , Quaternion.identity);
                       CountBoxTron -= 1;
                       UIManager.Instance.ShowCountTron(CountBoxTron);
                       GamePlayManager.Instance.Score += 5;
                       break;
                   case 5:
                       Instantiate(m_Stacks[4],new Vector3(posSpawn.x, posSpawn.y,0f) , Quaternion.identity);
                       CountBoxTamGiac -= 1;
                       UIManager.Instance.ShowCountTamGiac(CountBoxTamGiac);
                       GamePlayManager.Instance.Score += 4;
                       Debug.Log(gameObject.name);
                       break;
               }
               UIManager.Instance.ShowScoreView(GamePlayManager.Instance.Score);
               // True only on the tap that spawned the final entry. Later taps fail the range
               // check above, so the intro starts once.
               if (count == m_ListInitStacks.Length)
               {
                   IntroManager.Instance.StartIntro(GamePlayManager.Instance.Score);
               }
              
           



        }

      
        // Cleared even when the list is used up, so Touch never stays blocked.
        isClick = false;
    }
    
    public virtual void Touch()
    {
        if (!isClick)
        {
            isClick = true;
            Click();
        }
       
    }
}
