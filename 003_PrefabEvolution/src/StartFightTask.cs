using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The loading of a fight as one task for the loading screen: the arena scene, the player, the
/// opponent, then every registered extra loading. FightMgr calls Next when a step is done; Next
/// runs the onLoad of an extra loading when its step begins and returns false once all are done.
/// </summary>
public class StartFightTask : ITask
{
    public class ExtraLoadingInfo
    {
        public ITask task;
        public Action onLoad;
    }

    private const int STEP_ARENA = 0;
    private const int STEP_PLAYER = 1;
    private const int STEP_OPPONENT = 2;
    private const int FIXED_STEP_COUNT = 3;

    public AsyncOperation loadingOperation;

    private List<ExtraLoadingInfo> m_extraLoading;
    private int m_step = STEP_ARENA;

    public StartFightTask(List<ExtraLoadingInfo> extraLoading)
    {
        m_extraLoading = new List<ExtraLoadingInfo>(extraLoading);
    }

    private int StepCount
    {
        get { return FIXED_STEP_COUNT + m_extraLoading.Count; }
    }

    public bool Next()
    {
        if (m_step >= StepCount)
        {
            return false;
        }
        ++m_step;
        if (m_step >= StepCount)
        {
            return false;
        }
        if (m_step >= FIXED_STEP_COUNT)
        {
            ExtraLoadingInfo extra = m_extraLoading[m_step - FIXED_STEP_COUNT];
            if (extra.onLoad != null)
            {
                extra.onLoad();
            }
        }
        return true;
    }

    public string Description
    {
        get
        {
            switch (m_step)
            {
                case STEP_ARENA:
                    return "Loading arena...";
                case STEP_PLAYER:
                    return "Loading player...";
                case STEP_OPPONENT:
                    return "Loading opponent...";
            }
            if (m_step < StepCount)
            {
                ITask task = m_extraLoading[m_step - FIXED_STEP_COUNT].task;
                return task != null ? task.Description : string.Empty;
            }
            return string.Empty;
        }
    }

    public float Progress
    {
        get
        {
            if (m_step >= StepCount)
            {
                return 1f;
            }
            float stepProgress = 0f;
            if (m_step == STEP_ARENA)
            {
                stepProgress = loadingOperation != null ? loadingOperation.progress : 0f;
            }
            else if (m_step >= FIXED_STEP_COUNT)
            {
                ITask task = m_extraLoading[m_step - FIXED_STEP_COUNT].task;
                stepProgress = task != null ? task.Progress : 0f;
            }
            return Mathf.Clamp01((m_step + stepProgress) / StepCount);
        }
    }
}
