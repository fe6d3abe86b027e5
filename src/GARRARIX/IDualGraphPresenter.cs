/*
 * Disposable presenter that receives two JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA graphs, logGraph and
 * cclGraph, through Initialize, and offers Autoscale.
 */
using System;
using Fennoro.Apps.DisplayLog;
using Fennoro.Log.Graph;

namespace GARRARIX
{
    public interface JOLMHOFJAMKMDHILGPMCEOGIGNEDEANACHMG : IDisposable
    {
        void Initialize(MELTALIO.JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA logGraph, MELTALIO.JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA cclGraph);

        void Autoscale();
    }
}
