#region using

using System;

#endregion using

namespace Telvelin.Core.Util.Extension
{
    public static class ArrayExtension
    {
        public static void ForEach<T>(this T[] array, Action<T> action)
        {
            foreach (var item in array)
                action(item);
        }

        public static bool IsNullOrEmpty(this byte[] array)
        {
            return array == null || array.Length == 0;
        }
    }
}
