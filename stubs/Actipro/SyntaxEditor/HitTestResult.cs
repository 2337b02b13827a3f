// Stand-in for the Actipro SyntaxEditor HitTestResult: what lies under a point of the editor view.
namespace ActiproSoftware.SyntaxEditor
{
    public class HitTestResult
    {
        public HitTestResult(int aOffset, string aToken)
        {
            Offset = aOffset;
            Token = aToken;
        }

        /// <summary>The text offset of the character nearest to the point.</summary>
        public int Offset { get; private set; }

        /// <summary>The word under the point, or null when the point is over white space or past the text.</summary>
        public string Token { get; private set; }
    }
}
