/*
 * Declares a test type that exposes peak points keyed by column type, info text, date, detectors
 * and its parent log. It also has three editable string details, each with its own change event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Fennoro.Log.Data;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// A MIP response test (pre or post) with its peaks and the test's compound details.
    /// </summary>
    public interface OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON : DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG
    {
        IDictionary<ColumnType, PointF> Peaks { get; }
        string InfText { get; }
        DateTime Date { get; }
        IDetectorList Detectors { get; }
        /// <summary>
        /// Returns the test's own interface type, so the call can be chained onto where the test is
        /// made.
        /// </summary>
        OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON InitDetectorsAndParent(IDetectorList p0, GOKMDBKMALEBKHGMNEELKBEKDMGDFBFHOCGD p1);
        GOKMDBKMALEBKHGMNEELKBEKDMGDFBFHOCGD ParentLog { get; }
        string CompoundName { get; set; }
        event EventHandler CompoundNameChanged;
        string Concentration { get; set; }
        event EventHandler ConcentrationChanged;
        string Flow { get; set; }
        event EventHandler FlowChanged;
    }
}
