/*
 * Contract offering Invoke and BeginInvoke for actions, together with Suspend, Resume and an
 * IsSuspended query.
 */
using System;

namespace BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE
{
    public interface IUpdateDispatcher
    {
        void Suspend();
        void Resume();
        bool IsSuspended();
        void Invoke(Action action);
        void BeginInvoke(Action action);
    }
}
