/*
 * Owns every RefreshDevice created through CreateRefreshDevice and runs their rule checks. Each
 * frame, while a battle scene is active, it advances each open device's check countdown and
 * duration. When the countdown drops below 0, it runs the finish, close and refresh checks and
 * then resets the countdown from the table. The close methods switch devices to Close and ask
 * AreaManager to finish the current event.
 */
using UnityEngine;
using System.Collections.Generic;

public class RefreshDeviceManager : MonoBehaviour {

    /// <summary>
    /// Devices are never removed; closed ones stay in the list and are skipped.
    /// </summary>
    List<RefreshDevice> m_devices = new List<RefreshDevice>();

    /// <summary>
    /// Set in Start, so it is null before this component's first frame.
    /// </summary>
    public static RefreshDeviceManager Active;

    // Use this for initialization
    void Start()  
    {
        Active = this;
    }

    // Update is called once per frame
    void Update() {

        if (m_devices.Count > 0 && BattleScene.Active)
        {
            for (int i = 0; i < m_devices.Count; i++)
            {
                RefreshDevice device = m_devices[i];
                if (device.State == RefreshDeviceState.Close)
                    continue; 
                device.CheckCycleTemp -= Time.deltaTime;
                device.DurationTime += Time.deltaTime;
                if (device.CheckCycleTemp < 0)
                {
                    // The finish check runs before and after the state change, so an End or Close
                    // reached in this pass is reported in the same tick.
                    device.CheckIsEventFinish();
                    // Closing takes priority over refreshing, and an ended device is not
                    // restarted.
                    if (device.CheckIsNeedClose())
                    {
                        device.Close();
                    }
                    else if (device.CheckIsNeedRefresh()&&device.State != RefreshDeviceState.End && device.State != RefreshDeviceState.Close)
                    {
                        device.Refresh();
                    }
                    device.CheckIsEventFinish();
                    device.ResetCheckCycleTemp();
                }
            }
        }

    }

    /// <summary>
    /// Runs only the finish and close checks, without waiting for the countdown.
    /// </summary>
    public void CheckCloseOrFinishForce()
    {
        if (m_devices.Count > 0 && BattleScene.Active)
        {
            for (int i = 0; i < m_devices.Count; i++)
            {
                RefreshDevice device = m_devices[i];
                if (device.State == RefreshDeviceState.Close)
                {
                    continue;
                }
                device.CheckIsEventFinish();
                if (device.CheckIsNeedClose())
                {
                    device.Close();
                }
                device.CheckIsEventFinish();
            }
        }
    }


    public void CreateRefreshDevice(int refreshDeviceId)
    {
        GameObject deviceObj = new GameObject();
        deviceObj.name = "refreshDeviceObj";
        deviceObj.transform.parent = transform;

        // The list holds the component on deviceObj, which stays parented under this manager;
        // Instantiate makes a separate copy that is not added to the list.
        deviceObj.AddComponent<RefreshDevice>();
        RefreshDevice device = deviceObj.GetComponent<RefreshDevice>();
        device.InitRefreshDevice(refreshDeviceId);
        Instantiate(deviceObj);
        m_devices.Add(device);
    }

    public void CloseAllRefresh()
    {
        if(m_devices.Count>0)
        {
            for (int i = 0; i < m_devices.Count; i++)
            {
                RefreshDevice device = m_devices[i];
                device.Close();
            }
        }
        if (AreaManager.Active)
        {
            AreaManager.Active.InvokeFinishCurrentEventInArea(0);
        }
    }

    public void CloseRefreshById(int closeRefreshId)
    {
        if (m_devices.Count > 0)
        {
            for (int i = 0; i < m_devices.Count; i++)
            {
                RefreshDevice device = m_devices[i];
                if (device.GetId() == closeRefreshId)
                {
                    device.Close();
                }
            }
        }

        if (AreaManager.Active)
        {
            AreaManager.Active.InvokeFinishCurrentEventInArea(0);
        }
    }

}
