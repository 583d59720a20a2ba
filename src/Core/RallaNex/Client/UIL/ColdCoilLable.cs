/*
 * Holds one cold coil label's values as public string fields, with no behaviour or validation.
 */
namespace Core.RallaNex.Client.UIL
{
    public class ColdCoilLable
    {
        public string rollNo;
        public string specification;
        public string coilNo;
        public string steelGrade;
        public string heatNo;
        public string dimension;
        public string contractNo;
        /// <summary>
        /// Weight and date are plain text, so their format is left to callers.
        /// </summary>
        public string weight;
        public string prodDate;
        public string checker;
        public string licenseNo;
        public string licenseMark;
        public string barcode;
    }
}
