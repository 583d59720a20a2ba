// Stand-in for the application server's output report service "UIM.UIM02.UIM020010": the coils
// made on the PLTCM, CAL and RCL lines, held in memory and loaded once from Data/output.xml.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Stubs;

namespace UIM.UIM02
{
    public class UIM020010
    {
        private readonly DataTable coils = StubData.Load("output.xml").Tables["COIL"];

        public DataTable queryPltcmSizeDetailA(string lowThk, string highThk, string date)
        {
            return this.SizeDetail("PLTCM", lowThk, highThk, date);
        }

        public DataTable queryCalSizeDetailB(string lowThk, string highThk, string date)
        {
            return this.SizeDetail("CAL", lowThk, highThk, date);
        }

        public DataTable queryRclSizeDetailC(string lowThk, string highThk, string date)
        {
            return this.SizeDetail("RCL", lowThk, highThk, date);
        }

        public DataTable queryPltcmSizeDetailE(string startDate, string endDate, string grade)
        {
            return this.CoilDetail("PLTCM", startDate, endDate, grade);
        }

        public DataTable queryCalSizeDetailF(string startDate, string endDate, string grade)
        {
            return this.CoilDetail("CAL", startDate, endDate, grade);
        }

        public DataTable queryRclSizeDetailG(string startDate, string endDate, string grade)
        {
            return this.CoilDetail("RCL", startDate, endDate, grade);
        }

        /// <summary>
        /// One row a grade of the line: product weight made that day (ACT_WGT) and from the first of
        /// the month through that day (SUMACT_WGT); the columns ending in 1 count only coils within
        /// the thickness range. An empty bound leaves that side open.
        /// </summary>
        private DataTable SizeDetail(string line, string lowThk, string highThk, string date)
        {
            DateTime day = Day(date);
            DataTable result = new DataTable();
            result.Columns.Add("SPEC_STL_GRD");
            result.Columns.Add("PRODUCT_NAME");
            result.Columns.Add("UNIT");
            foreach (string column in new string[] { "ACT_WGT1", "SUMACT_WGT1", "ACT_WGT", "SUMACT_WGT" })
            {
                result.Columns.Add(column, typeof(decimal)).DefaultValue = 0m;
            }
            Dictionary<string, DataRow> grades = new Dictionary<string, DataRow>();
            foreach (DataRow coil in this.coils.Rows)
            {
                if (coil["LINE"].ToString() != line)
                {
                    continue;
                }
                string grade = coil["SPEC_STL_GRD"].ToString();
                if (!grades.ContainsKey(grade))
                {
                    grades[grade] = result.Rows.Add(grade, coil["PRODUCT_NAME"], "吨");
                }
                DateTime made = MadeOn(coil);
                if (made > day || made < new DateTime(day.Year, day.Month, 1))
                {
                    continue;
                }
                decimal weight = Number(coil["COIL_WGT"].ToString());
                decimal thickness = Number(coil["COIL_THK"].ToString());
                bool inRange = (lowThk == "" || thickness >= Number(lowThk)) && (highThk == "" || thickness <= Number(highThk));
                DataRow row = grades[grade];
                row["SUMACT_WGT"] = (decimal)row["SUMACT_WGT"] + weight;
                if (made == day)
                {
                    row["ACT_WGT"] = (decimal)row["ACT_WGT"] + weight;
                }
                if (inRange)
                {
                    row["SUMACT_WGT1"] = (decimal)row["SUMACT_WGT1"] + weight;
                    if (made == day)
                    {
                        row["ACT_WGT1"] = (decimal)row["ACT_WGT1"] + weight;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The line's coils made from startDate through endDate ("yyyyMMdd", empty for open), of the
        /// grade when one is given.
        /// </summary>
        private DataTable CoilDetail(string line, string startDate, string endDate, string grade)
        {
            DateTime start = startDate == "" ? DateTime.MinValue : Day(startDate);
            DateTime end = endDate == "" ? DateTime.MaxValue : Day(endDate);
            DataTable result = this.coils.Clone();
            foreach (DataRow coil in this.coils.Rows)
            {
                DateTime made = MadeOn(coil);
                if (coil["LINE"].ToString() == line && made >= start && made <= end
                    && (grade == "" || coil["SPEC_STL_GRD"].ToString() == grade))
                {
                    result.ImportRow(coil);
                }
            }
            return result.DefaultView.ToTable(false, "C_COIL_NO", "SPEC_STL_GRD", "OLD_SAMPL_NO", "MILL_DTIME",
                "COIL_THK", "COIL_WTH", "ENT_COIL_WGT", "COIL_WGT");
        }

        private static DateTime Day(string date)
        {
            return DateTime.ParseExact(date, "yyyyMMdd", CultureInfo.InvariantCulture);
        }

        private static DateTime MadeOn(DataRow coil)
        {
            return DateTime.Parse(coil["MILL_DTIME"].ToString(), CultureInfo.InvariantCulture).Date;
        }

        private static decimal Number(string text)
        {
            return decimal.Parse(text, CultureInfo.InvariantCulture);
        }
    }
}
