// Stand-in for the application server's yard service "UIM.UIM010180": a coil yard held in memory,
// loaded once from Data/yard.xml, that the coil-move screen reads and moves coils in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Stubs;

namespace UIM
{
    public class UIM010180
    {
        private readonly DataSet yard = StubData.Load("yard.xml");

        public ArrayList queryYardAreas()
        {
            ArrayList areas = new ArrayList();
            foreach (DataRow area in this.yard.Tables["AREA"].Rows)
            {
                Hashtable areaNo = new Hashtable();
                areaNo["value"] = area["AREA_NO"];
                Hashtable row = new Hashtable();
                row["AREA_NO"] = areaNo;
                row["AREA_NAME"] = area["AREA_NAME"];
                areas.Add(row);
            }
            return areas;
        }

        public DataTable queryYardCoils(string areaText)
        {
            DataTable result = NewTable("CHK", "CUR_LOAD_LOC", "COIL_NO", "IS_REPAIR");
            foreach (DataRow slot in this.Slots(areaText))
            {
                result.Rows.Add("FALSE", slot["SLOT"], slot["COIL_NO"], slot["IS_REPAIR"]);
            }
            return result;
        }

        public DataTable queryEmptyYards(string areaText)
        {
            DataTable result = NewTable("SEQ", "YARD", "VROW");
            foreach (DataRow slot in this.Slots(areaText))
            {
                if (slot["COIL_NO"].ToString() == "")
                {
                    result.Rows.Add(result.Rows.Count + 1, slot["SLOT"], slot["VROW"]);
                }
            }
            return result;
        }

        public string queryLoadLoc(string coilNo)
        {
            DataRow slot = coilNo == "" ? null : this.FindSlot("COIL_NO", coilNo);
            return slot == null ? "" : slot["SLOT"].ToString();
        }

        /// <summary>
        /// Each move is {from slot, to slot, coil number, IS_REPAIR}, applied in order.
        /// </summary>
        public void moveColdCoil(ArrayList moveList, string userId, string userOrder, string userGroup, string opTime)
        {
            foreach (string[] move in moveList)
            {
                DataRow from = this.Slot(move[0]);
                DataRow to = this.Slot(move[1]);
                from["COIL_NO"] = "";
                from["IS_REPAIR"] = "FALSE";
                to["COIL_NO"] = move[2];
                to["IS_REPAIR"] = move[3];
            }
        }

        private DataRow Slot(string code)
        {
            DataRow slot = this.FindSlot("SLOT", code);
            if (slot == null)
            {
                throw new ArgumentException("没有这个垛位: " + code);
            }
            return slot;
        }

        private DataRow FindSlot(string column, string value)
        {
            foreach (DataRow slot in this.yard.Tables["SLOT"].Rows)
            {
                if (slot[column].ToString() == value)
                {
                    return slot;
                }
            }
            return null;
        }

        private List<DataRow> Slots(string areaText)
        {
            List<DataRow> slots = new List<DataRow>();
            foreach (DataRow area in this.yard.Tables["AREA"].Rows)
            {
                if (area["AREA_NAME"].ToString() == areaText)
                {
                    foreach (DataRow slot in this.yard.Tables["SLOT"].Rows)
                    {
                        if (slot["AREA_NO"].Equals(area["AREA_NO"]))
                        {
                            slots.Add(slot);
                        }
                    }
                }
            }
            return slots;
        }

        private static DataTable NewTable(params string[] columns)
        {
            DataTable table = new DataTable();
            foreach (string column in columns)
            {
                table.Columns.Add(column);
            }
            return table;
        }
    }
}
