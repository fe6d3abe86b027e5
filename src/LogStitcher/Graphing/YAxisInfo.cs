/*
 * Names a Y axis by index, flagging whether it is the main one.
 */
namespace LogStitcher.Graphing
{
    public struct YAxisInfo
    {
        public int Index;
        public bool IsMain;
    }
}
