using System;
using System.Collections.Generic;

namespace Velnelia.Collections.Generic
{
    /// <summary>
    /// Moves several items of a list one place at a time, keeping their order among themselves.
    /// </summary>
    public static class IListUtility
    {
        /// <summary>
        /// Moves each item at the given indices one place up. Items already at the top, or held
        /// there by a selected item above them, stay where they are.
        /// </summary>
        public static void MoveUpItems<T>(IList<T> list, params int[] indices)
        {
            MoveItems(list, Sort(indices), 0, -1);
        }

        /// <summary>
        /// Moves each item at the given indices one place down. Items already at the bottom, or
        /// held there by a selected item below them, stay where they are.
        /// </summary>
        public static void MoveDownItems<T>(IList<T> list, params int[] indices)
        {
            int[] sorted = Sort(indices);
            Array.Reverse(sorted);
            MoveItems(list, sorted, list.Count - 1, 1);
        }

        /// <summary>
        /// Takes the indices in the order of the move, nearest to the edge first; each item at the
        /// edge moves the edge one place inwards instead of moving itself.
        /// </summary>
        private static void MoveItems<T>(IList<T> list, int[] indices, int edge, int step)
        {
            foreach (int index in indices)
            {
                if (index == edge)
                {
                    edge -= step;
                }
                else
                {
                    Swap(list, index, index + step);
                }
            }
        }

        private static int[] Sort(int[] indices)
        {
            int[] result = (int[])indices.Clone();
            Array.Sort(result);
            return result;
        }

        private static void Swap<T>(IList<T> list, int first, int second)
        {
            T temp = list[first];
            list[first] = list[second];
            list[second] = temp;
        }
    }
}
