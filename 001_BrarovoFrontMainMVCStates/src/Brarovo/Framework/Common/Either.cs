namespace Brarovo.Framework.Common
{
    /// <summary>
    /// Holds either a left or a right value.
    /// </summary>
    public sealed class Either<TLeft, TRight>
    {
        public Either(TLeft left)
        {
            Left = left;
            IsLeft = true;
        }

        public Either(TRight right)
        {
            Right = right;
        }

        public bool IsLeft { get; }

        public TLeft Left { get; }

        public TRight Right { get; }
    }
}
