/*
 * Maps CPT strata to drawing styles. The controller takes a resistivity library once, then gives a
 * track one filled graph line for each item the library returns for a layer, using the fill
 * pattern configured for that item's soil type. The suit library holds its items in a binary tree
 * of index intervals, which is set once, lists them in tree order and finds the item that covers a
 * sampling index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Fennoro.Log.Data.Cpt;

namespace Fennoro.CN.Plugins.CPTInterpretation
{
    public class CptResistivityLibraryController : LibraryController
    {
        private ICptResistivityLibrary _resistivitySuitLibrary;

        /// <summary>
        /// Loaded once at construction; every soil type a library item reports needs an entry, or
        /// the lookup in FillCptResistivityStrataLine throws KeyNotFoundException.
        /// </summary>
        private readonly IDictionary<CptSoilType, CnCurveDrawAttr> _curveAttributes;

        public CptResistivityLibraryController(CnCurveAttrDao dao)
        {
            _curveAttributes = dao.FindCptCurveAttributes();
        }

        /// <summary>
        /// A null argument or a second call throws, so once set the library cannot be replaced.
        /// </summary>
        public void Initialize(ICptResistivityLibrary library)
        {
            if (library == null)
            {
                throw new ArgumentNullException();
            }

            if (_resistivitySuitLibrary != null)
            {
                throw new InvalidOperationException();
            }
            _resistivitySuitLibrary = library;
        }

        /// <summary>
        /// Initialize must be called first. Lines are added in the order the library returns items,
        /// and each item's integer stratum type is cast to CptSoilType to pick the fill.
        /// </summary>
        public void FillCptResistivityStrataLine(CptGraphView.Track track, CptStrata.Layer layer)
        {
            if (track == null || layer == null)
            {
                throw new ArgumentNullException();
            }

            foreach (CptResistivity cptResistivity in _resistivitySuitLibrary.GetItemsByStratum(layer))
            {
                track.GraphLines.Add().FillColor = _curveAttributes[(CptSoilType)cptResistivity.GetStratumType()].GetFillPattern();
            }
        }
    }

    /// <summary>
    /// <para>Represents an interval based collection which contain a series of cpt strata line.</para>
    /// <para>Can be searched by each sampling point.</para>
    /// </summary>
    public class CptResistivitySuitLibrary : CptLibrary, IEnumerable<CptResistivity>
    {
        private bool _initialized;

        private StrataIntervalNode _root;

        [Microsoft.Practices.Unity.InjectionConstructor]
        public CptResistivitySuitLibrary()
        {
        }

        public CptResistivitySuitLibrary(StrataIntervalNode root)
        {
            Initialize(root);
        }

        public CptLibrary Initialize(StrataIntervalNode root)
        {
            if (_initialized)
            {
                throw new InvalidOperationException();
            }
            if (root == null)
            {
                throw new ArgumentNullException();
            }
            _initialized = true;

            _root = root;
            return this;
        }

        /// <summary>
        /// Walks the tree in order without recursion, using a stack of ancestors to revisit, seeded
        /// with the path down to the leftmost node. The root must already be set by Initialize.
        /// </summary>
        public IEnumerator<CptResistivity> GetEnumerator()
        {
            var stack = new Stack<StrataIntervalNode>();
            var node = _root;

            while (node.GetLeft() != null)
            {
                stack.Push(node);
                node = node.GetLeft();
            }

            while (true)
            {
                yield return node.Value;
                if (node.GetRight() != null)
                {
                    stack.Push(node);
                    node = node.GetRight();
                    while (node.GetLeft() != null)
                    {
                        stack.Push(node);
                        node = node.GetLeft();
                    }
                }
                else
                {
                    // With no right subtree, climb until arriving from a left child; ancestors
                    // reached from the right were already yielded, and an emptied stack ends the
                    // walk.
                    bool found = false;
                    while (!found && stack.Count > 0)
                    {
                        var parent = stack.Pop();
                        if (ReferenceEquals(node, parent.GetLeft())) found = true;
                        node = parent;
                    }
                    if (!found) break;
                }
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public int GetSoilType(int index)
        {
            return GetCptStratumByIndex(index).Value.GetStratumType();
        }

        /// <summary>
        /// Example: with root start 10 end 20, left 0–10 and right 20–30, index 5 goes left and
        /// returns 0–10, while index 25 passes the root's end and returns 20–30. An index past
        /// every end returns the rightmost node.
        /// </summary>
        private StrataIntervalNode GetCptStratumByIndex(int index)
        {
            var node = _root;
            while (true)
            {
                if (node.GetLeft() != null && index < node.Value.GetStartIndex())
                {
                    node = node.GetLeft();
                }
                else if (node.GetRight() == null || index < node.Value.GetEndIndex())
                {
                    return node;
                }
                else node = node.GetRight();
            }
        }
    }
}
