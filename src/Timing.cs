using System;
using System.Collections.Generic;
using UnityEngine;

namespace TimingTool
{
    /// <summary>
    /// Calls an action once after a delay, as a coroutine on this component would. The calls stop
    /// with the component; an action whose object has been destroyed is dropped.
    /// </summary>
    public class Timing : MonoBehaviour
    {
        List<KeyValuePair<float, Action>> 等待 = new List<KeyValuePair<float, Action>>();

        public void 开始携程(Action 动作, float 秒)
        {
            等待.Add(new KeyValuePair<float, Action>(Time.time + 秒, 动作));
        }

        void Update()
        {
            // Actions added by the ones called here wait at least until the next frame.
            float now = Time.time;
            List<KeyValuePair<float, Action>> 到期 = 等待.FindAll(e => now >= e.Key);
            等待.RemoveAll(e => now >= e.Key);
            foreach (KeyValuePair<float, Action> e in 到期)
            {
                UnityEngine.Object o = e.Value.Target as UnityEngine.Object;
                if (e.Value.Target is UnityEngine.Object && o == null)
                {
                    continue;
                }
                // As with coroutines, one action failing does not stop the others.
                try
                {
                    e.Value();
                }
                catch (Exception ex)
                {
                    Debug.Log("Exception: " + ex);
                }
            }
        }
    }
}
