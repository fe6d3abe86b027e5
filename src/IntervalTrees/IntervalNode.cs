/*
 * Stores one interval as a node of a red-black tree whose left subtree holds intervals ending at
 * or before this node's start and whose right subtree holds intervals starting at or after its
 * end. The child setters enforce that ordering and allow each child slot to be filled only once.
 * Rotations move values between the existing node objects instead of relinking them, so whatever
 * references this node keeps pointing at the subtree's top. Colours stay with the node objects
 * while values move.
 */
using System;
using System.Runtime.CompilerServices;
using IBinaryNode = AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC.GCJBIFJNLFDNOFFHEDIBJMCDPFMGGJLOAKIK;
using Interval = Model.ThickSegment;

namespace IntervalTrees
{
    public class IntervalNode
       : IBinaryNode, IRedBlackNode
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IntervalNode(Interval a)
        {
            Startup.Instance.EnsureInitialized();

            value = a;
        }

        private Interval value;
        private IntervalNode left;
        private IntervalNode right;
        /// <summary>
        /// Defaults to false, so every new node starts red until a caller calls MakeBlack.
        /// </summary>
        private bool isBlack;

        public Interval Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        IBinaryNode IBinaryNode.Left()
        {
            return left;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        IBinaryNode IBinaryNode.Right()
        {
            return right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IntervalNode Left()
        {
            return left;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetLeft(IntervalNode a)
        {
            // A left child may be attached only into an empty slot and must end at or before this
            // node's start. For this node [3,7], a left child [1,3] is accepted and [1,4] throws.
            if (left != null || 

                a.Value.GetEnd() > value.GetStart())
            { 
                throw new InvalidOperationException();
            }

            left = a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IntervalNode Right()
        {
            return right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetRight(IntervalNode a)
        {
            // A right child may be attached only into an empty slot and must start at or after
            // this node's end. For this node [3,7], a right child [7,9] is accepted and [6,9]
            // throws.
            if (right != null || 

                a.Value.GetStart() < value.GetEnd())
            { 
                throw new InvalidOperationException();
            }

            right = a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        IRedBlackNode IRedBlackNode.Left()
        {
            return left;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        IRedBlackNode IRedBlackNode.Right()
        {
            return right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsBlack()
        {
            return isBlack;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsRed()
        {
            return !isBlack;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MakeBlack()
        {
            isBlack = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MakeRed()
        {
            isBlack = false;
        }

        /// <summary>
        /// This is a right rotation done by swapping values. If this node holds A with left node b
        /// holding B over children L1 and L2, and right subtree R, the result is this node holding
        /// B over L1 and b. Node b now holds A over L2 and R.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RotateRight()
        {
            if (left == null)
            {
                throw new InvalidOperationException();
            }

            // The old value and both child references are captured first, because the following
            // assignments overwrite them.
            var a = value;
            var b = left;
            var c = right;

            value = b.value;
            left = b.left;
            b.left = b.right;
            b.right = c;
            b.value = a;

            right = b;
        }

        /// <summary>
        /// This is the mirror of RotateRight. If this node holds A with left subtree L and right
        /// node c holding C over R1 and R2, the result is this node holding C over c and R2. Node c
        /// now holds A over L and R1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RotateLeft()
        {
            if (right == null)
            {
                throw new InvalidOperationException();
            }

            var a = value;
            var b = left;
            var c = right;

            value = c.value;
            right = c.right;
            c.right = c.left;
            c.left = b;
            c.value = a;

            left = c;
        }
    }
}
