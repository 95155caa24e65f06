/*
 * Singleton for sound settings. A saved PlayerPrefs value of 0 means background music on, and any
 * other value means off; Awake applies this to audioBG. GetBySound looks up a clip by TypeSound in
 * the serialized sounds list.
 */
using UnityEngine;

public class SoundManager : SingletonTemplate<SoundManager>
{
    private const string M_SAVE_SOUND = "SaveSound";
    
    [SerializeField] 
    private Sound[] sounds;
    [SerializeField]
    public AudioSource audioBG;

    private bool m_IsOnOffSound;

    private int m_IndexSound;
   
    
    public void SetSound(int index)
    {
        PlayerPrefs.SetInt(M_SAVE_SOUND,index);
    }

    public int GetSound()
    {
        return PlayerPrefs.GetInt(M_SAVE_SOUND);
    }

    private void Awake()
    {
        base.Awake();
        // An unset key also reads as 0, so music plays on a first run.
        if (GetSound()== 0)
        {
            audioBG.Play();
        }
        else
        {
            audioBG.Stop();
        }
    }
    
     public AudioClip GetBySound(TypeSound type)
        {
            foreach (var  sound in sounds)
            {
                if (type == sound.types)
                {
                    return sound.clip;
                }
            }

            // Reached only when no entry matches. When several match, the first one wins.
            return null;
        }

}
