using System.Collections.Generic;

namespace metalib.Parsers
{
    /// <summary>
    /// Finds the differences between two sequences of numbers (e.g. character codes) as a list of
    /// changes, so that only the changed parts of a text need to be rewritten.
    /// </summary>
    public static class Diff
    {
        /// <summary>
        /// Above this many cells the middle part is compared as one change rather than by the
        /// longest common subsequence.
        /// </summary>
        private const long MaxTableSize = 4000000;

        /// <summary>
        /// One change: deletedA items of A from StartA are replaced by insertedB items of B from
        /// StartB.
        /// </summary>
        public struct Item
        {
            public int StartA;
            public int StartB;
            public int deletedA;
            public int insertedB;
        }

        /// <summary>
        /// Returns the changes that turn a into b, in ascending order.
        /// </summary>
        public static Item[] DiffInt(int[] a, int[] b)
        {
            // Common head and tail are no change.
            int start = 0;
            while (start < a.Length && start < b.Length && a[start] == b[start])
            {
                start++;
            }
            int endA = a.Length;
            int endB = b.Length;
            while (endA > start && endB > start && a[endA - 1] == b[endB - 1])
            {
                endA--;
                endB--;
            }

            List<Item> result = new List<Item>();
            int n = endA - start;
            int m = endB - start;
            if (n == 0 && m == 0)
            {
                return result.ToArray();
            }
            if ((long)n * m > MaxTableSize || n == 0 || m == 0)
            {
                result.Add(new Item { StartA = start, StartB = start, deletedA = n, insertedB = m });
                return result.ToArray();
            }

            // lcs[i, j] = length of the longest common subsequence of a[start+i..endA) and b[start+j..endB).
            int[,] lcs = new int[n + 1, m + 1];
            for (int i = n - 1; i >= 0; i--)
            {
                for (int j = m - 1; j >= 0; j--)
                {
                    lcs[i, j] = a[start + i] == b[start + j] ? lcs[i + 1, j + 1] + 1 : System.Math.Max(lcs[i + 1, j], lcs[i, j + 1]);
                }
            }

            // Walk the table; every run of unmatched items becomes one change.
            int x = 0;
            int y = 0;
            while (x < n || y < m)
            {
                if (x < n && y < m && a[start + x] == b[start + y])
                {
                    x++;
                    y++;
                    continue;
                }
                Item item = new Item { StartA = start + x, StartB = start + y };
                while ((x < n || y < m) && !(x < n && y < m && a[start + x] == b[start + y]))
                {
                    if (y >= m || (x < n && lcs[x + 1, y] >= lcs[x, y + 1]))
                    {
                        x++;
                        item.deletedA++;
                    }
                    else
                    {
                        y++;
                        item.insertedB++;
                    }
                }
                result.Add(item);
            }
            return result.ToArray();
        }
    }
}
