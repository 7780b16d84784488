using System.Collections.Generic;

namespace Frontier.Containers
{
    /// A priority queue.
    public class PriorityQueue<_Type>
    {
        /// Class constructor.
        public PriorityQueue(Comparer<_Type> _comparer, int _maxSize)
        {
            m_comparer = _comparer ;
            // Capacity is fixed at _maxSize and the array never grows, so enqueuing past it throws
            // IndexOutOfRangeException.
            m_queue = new _Type[_maxSize] ;
            m_queueSize = 0 ;
        }

        /// Add an object to the queue.
        public void Enqueue(_Type _value)
        {
            // Insert the value.
            int index = m_queueSize++ ;
            m_queue[index] = _value ;

            // Bubble upwards until all constraints are met.
            while (index > 0)
            {
                // Parent of a zero-based slot; slots 3 and 4 both give ((4 or 5) >> 1) - 1 = 1.
                int parentIndex = ((index + 1) >> 1) - 1 ;
                // Swaps unless the parent sorts strictly first, so a value equal to its parent
                // keeps rising.
                if (!CheckConstraints(parentIndex, index))
                {
                    SwapEntries(parentIndex, index) ;
                    index = parentIndex ;

                }
                else
                {
                    break ;
                }
            }
        }

        /// Gets the value at the root
        public _Type RootValue
        {
            get { return m_queueSize > 0 ? m_queue[0] : default(_Type) ; }
        }

        /// Remove and return the next object in the queue (based on priority).
        public bool Dequeue(out _Type _output)
        {
            if (m_queueSize > 0)
            {
                // Extract the min value.
                _output = m_queue[0] ;

                // Move the last value to the front.
                int index = --m_queueSize ;
                if (index > 0)
                {
                    // The old root lands at slot m_queueSize, outside the live range.
                    SwapEntries(0, index) ;
                    index = 0 ;

                    // Bubble downwards until all constraints are met.
                    while (index < m_queueSize)
                    {
                        // Right child slot; index 1 gives 4, with the left child at 3.
                        int childIndex = (index + 1) << 1 ;
                        int cIndexL = childIndex - 1 ;
                        // Take whichever child sorts first; with no right child the left is used,
                        // and it may itself be past the end, which the next check catches.
                        int cIndexR = (childIndex >= m_queueSize || CheckConstraints(cIndexL, childIndex)) ? cIndexL : childIndex ;

                        if (cIndexR < m_queueSize && !CheckConstraints(index, cIndexR))
                        {
                            SwapEntries(index, cIndexR);
                            index = cIndexR;
                        }
                        else
                        {
                            break ;
                        }
                    }
                }
                return true ;
            }
            // On an empty queue the output is default and false is returned.
            _output = default(_Type);
            return false ;
        }

        void SwapEntries(int _a, int _b)
        {
            _Type temp = m_queue[_a] ;
            m_queue[_a] = m_queue[_b] ;
            m_queue[_b] = temp ;
        }

        bool CheckConstraints(int _a, int _b)
        {
            int comparison = m_comparer.Compare(m_queue[_a], m_queue[_b]) ;
            return (comparison < 0);
        }

        _Type[] m_queue ;
        int m_queueSize ;
        Comparer<_Type> m_comparer ;
    }
}
