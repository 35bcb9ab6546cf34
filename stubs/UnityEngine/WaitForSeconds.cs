// Stand-in for Unity's WaitForSeconds.
namespace UnityEngine;

public class WaitForSeconds(float seconds) : CustomYieldInstruction {
    float m_Until = Time.time + seconds;
    public override bool keepWaiting => Time.time < m_Until;
}
