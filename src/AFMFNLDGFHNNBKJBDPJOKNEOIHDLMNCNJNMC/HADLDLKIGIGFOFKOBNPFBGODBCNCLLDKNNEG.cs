/*
 * Answers depth queries over a binary tree of nodes, each holding a ThickSegment with a start and
 * an end. GetSoilType walks down from the root as in a binary search tree, and the enumerator
 * walks the same tree in order using an explicit stack. Both need the tree ordered with no
 * overlaps: every layer in a left subtree lies below its parent's start, and every layer in a
 * right subtree lies at or above its parent's end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Fennoro.Log.Data.Cpt;
using Model;

namespace AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC
{
    /// <summary>
    /// Reads a built layer tree: the layers in depth order, and the soil type at a depth (x 1000).
    /// </summary>
    public class HADLDLKIGIGFOFKOBNPFBGODBCNCLLDKNNEG : ISoilLayerCollection
    {
        private readonly GCJBIFJNLFDNOFFHEDIBJMCDPFMGGJLOAKIK root;

        public HADLDLKIGIGFOFKOBNPFBGODBCNCLLDKNNEG(GCJBIFJNLFDNOFFHEDIBJMCDPFMGGJLOAKIK root)
        {
            if (root == null)
            {
                throw new ArgumentNullException();
            }
            this.root = root;
        }

        /// <summary>
        /// Layers are half open, [start, end); a depth outside every layer gives Invalid.
        /// </summary>
        public int GetSoilType(int index)
        {
            // Example: take a root [1000, 2500) whose right child is [2500, 4000). Index 2500 is
            // not below 1000 but reaches the end 2500, so the walk goes right. There 2500 lies
            // inside the layer, and that layer's GetThickness value is returned.
            GCJBIFJNLFDNOFFHEDIBJMCDPFMGGJLOAKIK node = root;
            while (node != null)
            {
                ThickSegment layer = node.Value;
                if (index < layer.GetStart())
                {
                    node = node.Left();
                }
                else if (index >= layer.GetEnd())
                {
                    node = node.Right();
                }
                else
                {
                    return layer.GetThickness();
                }
            }
            // Reached when the walk falls off a leaf, that is, for a depth in a gap between layers
            // or outside all of them.
            return (int)CptSoilType.Invalid;
        }

        public IEnumerator<ThickSegment> GetEnumerator()
        {
            // Holds ancestors whose own layer and right subtree are still to be yielded; it grows
            // to at most the tree's height.
            var pending = new Stack<GCJBIFJNLFDNOFFHEDIBJMCDPFMGGJLOAKIK>();
            GCJBIFJNLFDNOFFHEDIBJMCDPFMGGJLOAKIK node = root;
            while (node != null || pending.Count > 0)
            {
                // Descends to the leftmost unvisited node, saving the path so that each node is
                // yielded after its whole left subtree.
                for (; node != null; node = node.Left())
                {
                    pending.Push(node);
                }
                node = pending.Pop();
                // The iterator is lazy: nodes are visited only as the caller asks for the next
                // layer.
                yield return node.Value;
                node = node.Right();
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
