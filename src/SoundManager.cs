using UnityEngine;

/// <summary>
/// Plays the music and the sound effects. Init makes, once, an object that survives scene loads
/// with three AudioSources: the background music, the battle music and the effects. Clips load
/// from Resources/Sound/&lt;name&gt;.
/// </summary>
public class SoundManager
{
    static SoundManager instance;
    public static SoundManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new SoundManager();
            }
            return instance;
        }
    }

    public AudioSource m_ASBGM;
    public AudioSource 一次性BGM;
    public AudioSource m_ASEffect;

    public void Init()
    {
        // The object may have gone with an engine reset, so it is checked, not a flag.
        if (m_ASBGM != null)
        {
            return;
        }
        GameObject obj = new GameObject("SoundManager");
        Object.DontDestroyOnLoad(obj);
        m_ASBGM = obj.AddComponent<AudioSource>();
        一次性BGM = obj.AddComponent<AudioSource>();
        m_ASEffect = obj.AddComponent<AudioSource>();
    }

    AudioClip 获取(SoundName name)
    {
        return Resources.Load<AudioClip>("Sound/" + name.ToString());
    }

    public void PlayBGM(SoundName name, float volume)
    {
        m_ASBGM.clip = 获取(name);
        m_ASBGM.loop = true;
        m_ASBGM.volume = volume;
        m_ASBGM.Play();
    }

    public void PlayEffect(SoundName name, float volume)
    {
        // The volume scales the effect source's own volume, which gm lowers during battle.
        m_ASEffect.PlayOneShot(获取(name), volume);
    }

    public void PauseBGM()
    {
        m_ASBGM.Pause();
    }

    public void ContinueBGM()
    {
        m_ASBGM.UnPause();
    }

    public void PlayOneBGM(SoundName name, float volume)
    {
        一次性BGM.clip = 获取(name);
        一次性BGM.loop = true;
        一次性BGM.volume = volume;
        一次性BGM.Play();
    }

    public void StopOneBGM()
    {
        一次性BGM.Stop();
    }
}
