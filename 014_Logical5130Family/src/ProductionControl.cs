using CYMETRA;

namespace Logical5130Family
{
	#region Class ProductionControl
	/// <summary>
	/// Production Control of the Plug-In.
	/// </summary>
	public class ProductionControl : ProductionUserControl
	{
		#region Constructor
		/// <summary>
		/// Constructor of the class 
		/// </summary>
		/// <param name="mib">reference on the mib object</param>
		public ProductionControl(IGPS5130Mib mib) :
			base(mib.ProductionMenus)
		{
			// The base class takes its menus from the MIB, so a null MIB throws before this line
			// runs.
			this.mib = mib ;
		}


		/// <summary>
		/// Constructor of the class 
		/// </summary>
		/// <param name="mib">reference on the mib object</param>
		/// <param name="menusManager">reference on the menu manager object</param>
		public ProductionControl(IGPS5130Mib mib, ProductionMenus menusManager) :
			base(menusManager)
		{
			// This overload lets the caller supply its own menu manager instead of the MIB's
			// menus.
			this.mib = mib ;
		}
		#endregion


		#region Public Methods
		/// <summary>
		/// Set the production mode - No Bypass
		/// </summary>
		/// <returns>Cmd result</returns>
		public override CmdResult SetProductionNoBypass()
		{
			// Return null
			return null ;
		}


		/// <summary>
		/// Set the production mode - Bypass
		/// </summary>
		/// <returns>Cmd result</returns>
		public override CmdResult SetProductionBypass()
		{
			// Retutrn null
			return null ;
		}
		#endregion


		#region Members
		#region Private Members
		/// <summary>
		/// the MIB object that includes all the attributes and
		/// variables of the MIB belonging to ProductionControl.
		/// </summary>
		private IGPS5130Mib mib;
		#endregion
		#endregion
	}
	#endregion
}
