using System.Collections.Generic;
using System;

/// <summary>
/// Buffers notices and hands them out in batches. Enqueue adds to the back. Open arms the manager,
/// and the next Update takes up to DequeueCountPerTime items from the front, passes them to
/// OnDequeue and closes again. So every Open yields at most one batch, and the caller must Open
/// again for more.
/// </summary>
public class NoticeMgr {
    bool m_isOpened = false;
    List<object> m_queue = new List<object>();

    public Action<NoticeMgr, List<object>> OnDequeue;

    public static int DEQUEUE_ALL = -1;

    int m_dequeueCountPerTime = 1;
    public int DequeueCountPerTime
    {
        get { return m_dequeueCountPerTime; }
        set { m_dequeueCountPerTime = value; }
    }


    // 매 프레임 호출.
    public void Update()
    {
        if (!IsOpened())
        {
            return;
        }
        
        if (Count <= 0)
        {
            Close();
            return;
        }

        // 일정량씩 패킷을 꺼내기.
        List<object> list = Dequeue(m_dequeueCountPerTime);
        if (OnDequeue != null)
        {
            OnDequeue(this, list);
        }

        // Closing after one batch is what limits each Open to a single OnDequeue call.
        Close();            // 닫아주기.
    }

    // ------------------



    // ----------

    public void Open()
    {
        m_isOpened = true;

        // Opening an empty queue closes it at once, so Update does nothing.
        if (Count <= 0)
        {
            Close();
        }
    }

    public void Close()
    {
        m_isOpened = false;
    }

    private bool IsOpened()
    {
        return m_isOpened;
    }

    // ----------

    // 모든 패킷 내용 제거.
    public void Clear()
    {
        m_queue.Clear();
    }

    // ----------

    public int Count
    {
        get { return m_queue.Count; }
    }

    // n개 만큼 리스트로 패킷을 뽑아내기.
    public List<object> Dequeue(int n)
    {
        // DEQUEUE_ALL (-1) drains the whole queue. Example: with 5 queued and n = 2, the first two
        // come out and three stay queued.
        if (n == DEQUEUE_ALL)
        {
            n = Count;
        }

        List<object> list = new List<object>();

        for (int i = 0; i < n; ++i)
        {
            object obj = Dequeue();
            // The private Dequeue returns null on an empty queue, which ends the loop; a null
            // entry in the queue ends it the same way. An n larger than Count just returns what is
            // there.
            if (obj != null)
            {
                list.Add(obj);
            }
            else
            {
                break;
            }
        }

        return list;
    }

    // 리스트 첫번째 원소 빼오기
    private object Dequeue()
    {
        if (Count <= 0)
        {
            return null;
        }

        object obj = m_queue[0];
        m_queue.RemoveAt(0);
        return obj;
    }

    // ----------

    public void Enqueue(object notice)
    {
        m_queue.Add(notice);
    }

    // ----

    public List<object> GetQueueRef()
    {
        // This is the live list, so changes to it change the queue itself.
        return m_queue;
    }
    
}
