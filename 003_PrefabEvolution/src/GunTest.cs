/*
 * Provides an on-screen test harness for a legacy Animation component: buttons play or queue named
 * clips, and a coroutine runs a timed attack sequence under a reduced time scale. The wrappers
 * return the clip's AnimationState so callers can watch its weight, and the queued and cross-fade
 * wrappers set the clip to loop first.
 */
using UnityEngine;
using System.Collections;

public class GunTest : MonoBehaviour
{
    Animation m_anim;

    public float timeSacle = 0.5f;
    public float crossFadeTime = 0.1f;

    void Awake()
    {
        m_anim = GetComponent<Animation>();
    }

    void OnGUI()
    {
        if (GUI.Button(new Rect(10, 10, 100, 30), "angry"))
        {
            Play("angry");
        }

        if (GUI.Button(new Rect(10, 50, 100, 30), "impatient"))
        {
            CrossFadeQueued("impatient", 0.2f);
        }

        if (GUI.Button(new Rect(10, 90, 100, 30), "provoke"))
        {
            CrossFadeQueued("provoke", 0.2f);
        }

        if (GUI.Button(new Rect(10, 130, 100, 30), "test"))
        {
            StartCoroutine("TestProcess");
        }
    }

    IEnumerator TestProcess()
    {
        // WaitForSeconds and Time.time both follow Time.timeScale, so with timeSacle at 0.5 a 0.4
        // second wait lasts 0.8 seconds of real time; stopping the coroutine early leaves the
        // scaled value in place.
        float oldTimeScale = Time.timeScale;
        Time.timeScale = timeSacle;

        Play("idle");
        yield return new WaitForSeconds(0.2f);

        CrossFadeQueued("attack_e_telling", 0.1f);
        yield return new WaitForSeconds(0.267f);

        Play("attack_e_pre_hit");
        yield return new WaitForSeconds(0.4f);
        Play("attack_e_post_hit");
        yield return new WaitForSeconds(0.167f);

        AnimationState recoverState = Play("attack_e_recover");
        yield return new WaitForSeconds(0.01f);

        // Logs both states' weights about every 0.02 seconds of game time for 0.267 seconds, so
        // the blend from the recover clip into the telling clip can be watched.
        AnimationState tellingState = CrossFadeQueued("attack_w_telling", crossFadeTime);
        float endTime = Time.time + 0.267f;
        while (Time.time < endTime)
        {
            if (tellingState != null)
            {
                CLog.Log(Time.time.ToString("0.000") + " recoverState.weight=" + recoverState.weight + " tellingState.weight=" + tellingState.weight);
            }
            yield return new WaitForSeconds(0.02f);
        }
        Play("attack_w_pre_hit");
        yield return new WaitForSeconds(0.4f);
        Play("attack_w_post_hit");
        yield return new WaitForSeconds(0.167f);
        Play("attack_w_recover");
        yield return new WaitForSeconds(0.5f);

        Time.timeScale = oldTimeScale;
    }

    AnimationState CrossFadeQueued(string anim, float fadeTime)
    {
        m_anim[anim].wrapMode = WrapMode.Loop;
        // QueueMode.PlayNow starts the fade at once instead of waiting for the clips already
        // playing to finish.
        return m_anim.CrossFadeQueued(anim, fadeTime, QueueMode.PlayNow);
    }

    AnimationState Play(string anim)
    {
        m_anim.Play(anim);
        return m_anim[anim];
    }

    AnimationState CrossFade(string anim, float fadeTime)
    {
        m_anim[anim].wrapMode = WrapMode.Loop;
        m_anim.CrossFade(anim, fadeTime);
        return m_anim[anim];
    }
}
