/*
 * An immutable two-value struct, plus a factory method that lets the compiler infer its type
 * arguments.
 */
namespace Brarovo.Framework.Common
{
    public readonly struct Pair<TFirst, TSecond>
    {
        public Pair(TFirst first, TSecond second)
        {
            First = first;
            Second = second;
        }

        public TFirst First { get; }
        public TSecond Second { get; }
    }

    public static class Tuples
    {
        /// <summary>
        /// Tuples.Pair(1, "a") yields a Pair&lt;int, string&gt; without the types being named.
        /// </summary>
        public static Pair<TFirst, TSecond> Pair<TFirst, TSecond>(TFirst first, TSecond second)
        {
            return new Pair<TFirst, TSecond>(first, second);
        }
    }
}
