/*
 * A trick result that does nothing. Starting and ending play nothing, and HasLooped always returns
 * false, so a trick using it never reports a loop.
 */
using System;

public class EmptyResult : Trick.Results
{
    public override void StartTrick(Trick.ITrickResultsReceiver _rcvr)
    {
    }
    
    public override void EndTrick(Trick.ITrickResultsReceiver _rcvr)
    {
    }
    
    public override bool HasLooped()
    {
        return false;
    }
    
    public EmptyResult() { }
    public EmptyResult(UIntPtr dummy) : base(dummy) {}
}
