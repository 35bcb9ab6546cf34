// Stand-in for Unity's MonoBehaviour and its coroutines.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine;

public class MonoBehaviour : Component {
    List<IEnumerator> m_Routines = new List<IEnumerator>(), m_Started = new List<IEnumerator>();

    //Runs to the first yield
    public void StartCoroutine(IEnumerator routine) {
        // Returns nothing here; Unity returns a Coroutine handle.
        if(routine.MoveNext()) { m_Started.Add(routine); }
    }

    //Resumes each routine whose wait is over; those started in this frame wait for the next
    internal void StepCoroutines() {
        foreach(IEnumerator routine in m_Routines.ToArray()) {
            if((routine.Current as CustomYieldInstruction)?.keepWaiting != true && !routine.MoveNext()) {
                m_Routines.Remove(routine);
            }
        }
        m_Routines.AddRange(m_Started);
        m_Started.Clear();
    }
}
