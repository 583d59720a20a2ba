/*
 * Holds a coil number plus from and to yard strings, each read and written through its own get and
 * set method.
 */
using System.Windows.Forms;
using CoreFS.CA06;

namespace Core.RallaNex.Client.UIM
{
	class MoveCoil
	{
		public string getFromYard()
		{
			return this.fromYard;
		}
		public void setFromYard(string fromYard)
		{
			this.fromYard = fromYard;
		}
		public string getToYard()
		{
			return this.toYard;
		}
		public void setToYard(string toYard)
		{
			this.toYard = toYard;
		}
		public string getCoilNo()
		{
			return this.coilNo;
		}
		public void setCoilNo(string coilNo)
		{
			this.coilNo = coilNo;
		}

		/// <summary>
		/// Empty defaults mean getters return empty text until a setter runs.
		/// </summary>
		private string fromYard = "";
		private string toYard = "";
		private string coilNo = "";
	}
}
