/*
 * Declares a mutable list of detector strings that can be filled from a string argument in one
 * call and reports changes to single items through an event.
 */
using ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM;
using System;
using System.Collections;
using System.Collections.Generic;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    public interface IDetectorList :
        ICollection<string>,
        IList<string>,
        IEnumerable,
        IEnumerable<string>
    {
        void PopulateFromInf(string p0);
        event EventHandler<DPKDIILJOPEHPMNLABLDCCDOBICKGPADAGFA<string>> ItemChanged;
    }
}
