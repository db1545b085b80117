using System;
using System.Collections.Generic;

namespace GDE_Lib.Util
{
    public static class ListExtension
    {
        static readonly Random random = new Random();

        // Shuffles the list in place and returns it.
        public static List<T> Shuffle<T>(this List<T> list)
        {
            // Fisher-Yates: j runs over 0..i inclusive, so every order is equally likely. An empty
            // or one-item list is left as it is.
            for (int i = list.Count - 1; i > 0; --i)
            {
                int j = random.Next(i + 1);
                T tmp = list[i]; list[i] = list[j]; list[j] = tmp;
            }
            return list;
        }
    }
}
