/*
 * Mutable generic holder for two values of independent types, Start and End.
 */
namespace MileNo.Helpers
{
    public class Pair<TStart, TEnd>
    {
        public Pair(TStart start, TEnd end)
        {
            Start = start;
            End = end;
        }

        public TStart Start { get; set; }
        public TEnd End { get; set; }
    }
}
