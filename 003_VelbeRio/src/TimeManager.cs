/*
 * Times a wait that StartTiming begins and OverTiming cancels. If five seconds go by first, it
 * shows the PoorNetwork tip once and stops. Time only builds up while ClientMgr.UseSFNet is true.
 * Only the first instance is kept as Active, and later copies destroy themselves.
 */
using UnityEngine;

public class TimeManager : MonoBehaviour
{
    public static TimeManager Active = null;

    private void Awake()
    {
        if (Active == null)
        {
            Active = this;
        }
        else
        {
            Destroy(gameObject);
        }
    }

    // Use this for initialization
    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
        // While UseSFNet is false the flag can still be set, but no time builds up.
        if (!ClientMgr.UseSFNet)
        {
            return;
        }
        
        if (!isStartUpdateTime)
        {
            return;
        }

        m_Time += Time.deltaTime;
        if(m_Time >= WaitTime)
        {
            // Disarming here makes the tip appear once per StartTiming. m_Time is reset so the
            // next wait starts from zero.
            isStartUpdateTime = false;
            m_Time = 0.0f;

            UI_VersionUpdateTips.Active.ChangeShowTipsByType(TipsType.PoorNetwork);
        }      
    }

    private float m_Time = 0.0f;
    private bool isStartUpdateTime = false;
    private float WaitTime = 5.0f;
    /// <summary>
    /// The elapsed time is not reset here, so calling this again while a wait is running keeps
    /// counting from where it was.
    /// </summary>
    public void StartTiming()
    {
        isStartUpdateTime = true;
    }
    
    public void OverTiming()
    {
        isStartUpdateTime = false;
        m_Time = 0.0f;
    }
}
