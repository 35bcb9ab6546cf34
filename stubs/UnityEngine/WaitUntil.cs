// Stand-in for Unity's WaitUntil.
namespace UnityEngine;

public class WaitUntil(System.Func<bool> predicate) : CustomYieldInstruction {
    public override bool keepWaiting => !predicate();
}
