/*
 * Keeps non-overlapping intervals ordered in a red-black tree built from IntervalNode objects and
 * rejects any interval that overlaps one already stored. Insert descends recursively through
 * InsertAt, InsertLeft and InsertRight, splitting nodes with two red children on the way down. On
 * the way back up it rotates to remove two reds in a row. The tree also exposes its root's value,
 * children and colour through the node interfaces, so it can be walked as if it were the root
 * node.
 */
using System;
using System.Runtime.CompilerServices;
using IBinaryNode = AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC.GCJBIFJNLFDNOFFHEDIBJMCDPFMGGJLOAKIK;
using Interval = Model.ThickSegment;
using IIntervalCollection = AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC.IEditableSoilLayerCollection;

namespace IntervalTrees
{
    public class IntervalTree
        : IIntervalCollection, IBinaryNode, IRedBlackNode
    {
        /// <summary>
        /// A null root means the tree is empty, and that is the state Clear restores.
        /// </summary>
        private IntervalNode root;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IntervalTree()
        {
            Startup.Instance.EnsureInitialized();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Insert(Interval a)
        {
            if (root == null)
            {
                root = new IntervalNode(a);
            } 
            else 
            {
                InsertAt(root, a, true);
            }

            // The root is forced black after every insert, because the colour flips made on the
            // way down can turn it red.
            root.MakeBlack();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
            root = null;
        }

        /// <summary>
        /// This accessor and the child and colour accessors below read through root, so they need a
        /// non-empty tree.
        /// </summary>
        public Interval Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return root.Value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IBinaryNode Left()
        {
            return root.Left();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IBinaryNode Right()
        {
            return root.Right();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        IRedBlackNode IRedBlackNode.Left()
        {
            return root.Left();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        IRedBlackNode IRedBlackNode.Right()
        {
            return root.Right();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsBlack()
        {
            return root.IsBlack();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsRed()
        {
            return root.IsRed();
        }

        /// <summary>
        /// A missing child counts as black.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsRedNode(IRedBlackNode a)
        {
            return a != null && a.IsRed(); 
        }

        /// <summary>
        /// Flag c is true for the root and for right children, and false for left children. The
        /// recursion in InsertLeft and InsertRight passes it down. A node with two red children is
        /// first split by making it red and both children black.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InsertAt(IntervalNode a, Interval b, bool c)
        {
            if (IsRedNode(a.Left()) &&
                IsRedNode(a.Right()))
            {
                a.MakeRed();

                a.Left().MakeBlack();
                a.Right().MakeBlack();
            }

            // Intervals that only touch go to one side. For a node [3,7], [1,3] goes left, [7,9]
            // goes right and [5,8] throws.
            if (b.GetEnd() <= 
                a.Value.GetStart())
            {
                InsertLeft(a, b, c);
            } 
            else if (b.GetStart() >= 
                     a.Value.GetEnd())
            {
                InsertRight(a, b, c);
            }
            else
            {
                throw new InvalidOperationException();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InsertRight(IntervalNode a, Interval b, bool c)
        {
            if (a.Right() == null)
            {
                a.SetRight(new IntervalNode(b));
            }
            else
            {
                InsertAt(a.Right(), b, true);
            }
            
            // A red left child with a red right child forms a bent pair. Rotating it left
            // straightens the pair, so the parent's InsertLeft can then repair it as a left-left
            // run.
            if (IsRedNode(a) && 
                IsRedNode(a.Right()) && !c)
            {
                a.RotateLeft();
            }

            // Two reds in a row down the right are fixed by rotating left at this node. The node
            // now holding the middle value is made black and its new left child red.
            if (IsRedNode(a.Right()) &&
                IsRedNode(a.Right().Right()))
            {
                a.RotateLeft();
                a.MakeBlack();
                a.Left().MakeRed();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InsertLeft(IntervalNode a, Interval b, bool c)
        {
            if (a.Left() == null)
            {
                a.SetLeft(new IntervalNode(b));
            }
            else
            {
                InsertAt(a.Left(), b, false);
            }

            // This is the mirror case: a red right child with a red left child is straightened by
            // rotating right.
            if (IsRedNode(a) &&
                IsRedNode(a.Left()) && c)
            {
                a.RotateRight();
            }

            // Two reds in a row down the left are fixed by rotating right. This node then holds
            // the middle value and is made black, and its new right child is made red.
            if (IsRedNode(a.Left()) && 
                IsRedNode(a.Left().Left()))
            {
                a.RotateRight();
                a.MakeBlack();
                a.Right().MakeRed();
            }
        }
    }
}
