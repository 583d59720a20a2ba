/*
 * Names six scenes with fixed integer values from zero through five.
 */
using System.Windows.Forms;
using System.Xml.Schema;
using Infragistics.Win.UltraWinGrid;

namespace Core.RallaNex.Client.UIM.comm
{
	public enum Scenes
	{
		PLTCM = 0,
		CAL = 1,
		RCL = 2,
		STOCK1 = 3,
		STOCK2 = 4,
		STOCK3 = 5
	}
}
