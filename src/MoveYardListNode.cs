/*
 * Holds one coil's move: its number, its current yard and its target yard, set by the constructor.
 */
namespace Core.RallaNex.Client.UIM
{
    public class MoveYardListNode
    {
        public string coilNo;
        public string yardNow;
        public string yardTo;

        public MoveYardListNode(string CoilNo,string YardNow,string YardTo)
        {
            coilNo = CoilNo;
            yardNow = YardNow;
            yardTo = YardTo;
        }
    }
}
