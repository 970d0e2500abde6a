using System;
using System.Collections.Generic;

/// <summary>
/// foreach over a collection through a plain loop on its enumerator.
/// </summary>
public static class AotSafe
{
    public static void ForEach<T>(IEnumerable<T> collection, Action<T> action)
    {
        IEnumerator<T> enumerator = collection.GetEnumerator();
        try
        {
            while (enumerator.MoveNext())
            {
                action(enumerator.Current);
            }
        }
        finally
        {
            enumerator.Dispose();
        }
    }
}
